-- The game's database, applied by GESTION_JS.cargarbd() when the database file is new.
-- NOTAS columns are read by position (notas_constructor, MENU_JS), so their order is fixed.
CREATE TABLE NOTAS (ID INTEGER PRIMARY KEY AUTOINCREMENT, TIPO INTEGER, ESTADO INTEGER, TITULO TEXT,
  MENSAJE TEXT, ID_IMAN INTEGER, ID_HOJA INTEGER, ID_FUENTE INTEGER, ID_COLOR INTEGER, CREADA TEXT,
  EVENTO TEXT, ORDEN INTEGER, SIZE REAL, ALIG INTEGER, ID_PUSH INTEGER, C_FONT INTEGER, EFECTO INTEGER);
-- One row per tutorial step; SHOW=1 once the step has been seen.
CREATE TABLE TUTORIAL (ID INTEGER PRIMARY KEY, SHOW INTEGER);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 24)
INSERT INTO TUTORIAL SELECT i, 0 FROM n;
-- Custom magnets 0..7: 256 two-digit colours each, 16 is empty.
CREATE TABLE CUSTOM (ID INTEGER PRIMARY KEY, MATRIZ TEXT);
WITH RECURSIVE n(i) AS (SELECT 0 UNION ALL SELECT i + 1 FROM n WHERE i < 7)
INSERT INTO CUSTOM SELECT i, replace(hex(zeroblob(256)), '00', '16') FROM n;
-- Texts by id; VAR_STATIC.IDIOMA 1..6 picks ES, EN, FR, DE, IT, PT. Placeholders until the real texts come.
CREATE TABLE IDIOMA (ID INTEGER PRIMARY KEY, ES TEXT, EN TEXT, FR TEXT, DE TEXT, IT TEXT, PT TEXT);
WITH RECURSIVE n(i) AS (SELECT 1 UNION ALL SELECT i + 1 FROM n WHERE i < 151)
INSERT INTO IDIOMA SELECT i, 'ES ' || i, 'EN ' || i, 'FR ' || i, 'DE ' || i, 'IT ' || i, 'PT ' || i FROM n;
-- Menu settings by field: 1 sound, 2 performance, 3 fridge, 4 random, 7 language.
CREATE TABLE MENU (CAMPO INTEGER PRIMARY KEY, VALOR INTEGER);
INSERT INTO MENU VALUES (1, 1), (3, 1), (4, 0), (7, 2);
-- Promo codes redeemed on this device.
CREATE TABLE CODIGOS (A INTEGER, B INTEGER, COINS INTEGER, PRIMARY KEY (A, B));
