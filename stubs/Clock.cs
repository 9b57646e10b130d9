// Stand-in for Unity's frame loop and coroutines: a simulated clock that the host advances.
// Passing N seconds resumes each coroutine whose wait is due, in time order; one that yielded a
// WWW or null resumes at the next step. WWW does a real HTTP GET.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net.Http;

namespace UnityEngine
{
    public class Coroutine
    {
        internal IEnumerator routine;
        internal double due;
        internal int step;
    }

    public static class Clock
    {
        /// <summary>Game time in seconds since the last Reset.</summary>
        public static double time;
        static int step;
        static readonly List<Coroutine> running = new List<Coroutine>();

        /// <summary>A new scene: time 0, no coroutines.</summary>
        public static void Reset()
        {
            time = 0;
            running.Clear();
        }

        internal static Coroutine Start(IEnumerator routine)
        {
            var c = new Coroutine { routine = routine };
            running.Add(c);
            Resume(c);
            return c;
        }

        internal static void Stop(IEnumerator routine) => running.RemoveAll(c => c.routine == routine);

        /// <summary>Passes that many seconds of game time; 0 runs one step.</summary>
        public static void Pass(double seconds)
        {
            step++;
            double end = time + seconds;
            while (true)
            {
                Coroutine next = null;
                foreach (var c in running)
                    if (c.step < step && c.due <= end && (next == null || c.due < next.due)) next = c;
                if (next == null) break;
                time = Math.Max(time, next.due);
                Resume(next);
            }
            time = end;
        }

        static void Resume(Coroutine c)
        {
            bool more;
            // As in Unity, an exception ends the coroutine and is logged.
            try { more = c.routine.MoveNext(); }
            catch (Exception e) { Console.Error.WriteLine(e); more = false; }
            if (!more) { running.Remove(c); return; }
            if (c.routine.Current is WaitForSeconds w) { c.due = time + w.seconds; c.step = 0; }
            else { c.due = time; c.step = step; }
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A GET request, finished when the coroutine that yields it resumes.</summary>
    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) };
        public string text = "";
        public string error;

        public WWW(string url)
        {
            try { text = client.GetStringAsync(url).GetAwaiter().GetResult(); }
            catch (Exception e) { error = e.Message; }
        }

        // The reply is read in the constructor, so nothing is left to release.
        public void Dispose() { }
    }
}
