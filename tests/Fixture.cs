using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test gets a fresh engine and a fresh data folder.</summary>
public abstract class EngineTest : IDisposable
{
    protected readonly string DataDir = Path.Combine(Path.GetTempPath(), "fridge-test-" + Guid.NewGuid().ToString("N"));
    protected string DriveDir => DataDir + "-drive";

    protected EngineTest()
    {
        Directory.CreateDirectory(DataDir);
        Environment.SetEnvironmentVariable("DATA_DIR", DataDir);
        Environment.SetEnvironmentVariable("DRIVE_DIR", DriveDir);
        Engine.Reset();
        Host.ResetStatics();
        UnityEngine.Random.InitState(1); // the same draws on every run
        // Every scene has the analytics object that LOG_A reports to.
        var analytics = new GameObject("GAv3");
        analytics.AddComponent<GoogleAnalyticsV3>();
        analytics.AddComponent<LOG_A>();
        Engine.Step();
    }

    public void Dispose()
    {
        Engine.Reset();
        try { Directory.Delete(DataDir, true); } catch (IOException) { }
        try { Directory.Delete(DriveDir, true); } catch (IOException) { }
    }
}
