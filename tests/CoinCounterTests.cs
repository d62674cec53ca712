using CatlikeCoding.TextBox;
using UnityEngine;
using Xunit;

public class CoinCounterTests : EngineTest
{
    [Fact]
    public void CounterShowsTheBalanceAndSettlesAfterItsAnimation()
    {
        PlayerPrefs.SetInt("KEY_6_1", 305);
        var go = new GameObject("SCORE");
        go.transform.localScale = new Vector3(1, 1, 1);
        var score = go.AddComponent<SCORE_JS>();
        score.TB_SCORE = new GameObject("TB").AddComponent<TextBox>();
        score.TB_SCORE_borde = new GameObject("TB_B").AddComponent<TextBox>();

        Engine.Step();
        Assert.Equal("305", score.TB_SCORE.text);
        Engine.Run(0.1f);
        Assert.True(go.transform.localScale.y > 1.01f);

        Engine.Run(1f);
        Assert.Equal(1f, go.transform.localScale.y, 3);

        PlayerPrefs.SetInt("KEY_6_1", 330);
        Engine.Step();
        Assert.Equal("330", score.TB_SCORE_borde.text);
    }
}
