using System;
using System.Diagnostics;
using System.Threading;
using UnityEngine;

// Network answers arrive in real time: frames run with no simulated time passing (so timed game
// code, such as the 10-second pingpong, runs only in EngineHost.Run) until done, for 10 s at most.
static class NetWait
{
    public static bool Until(Func<bool> done)
    {
        var clock = Stopwatch.StartNew();
        while (clock.Elapsed.TotalSeconds < 10)
        {
            EngineHost.Frame(0f);
            if (done())
            {
                return true;
            }
            Thread.Sleep(10);
        }
        return false;
    }
}
