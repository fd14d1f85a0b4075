// A small working replacement for the MEC coroutine library: coroutines yield the time at which they
// resume, on a clock that the host advances a frame at a time with Update.
using System.Collections.Generic;

namespace MovementEffects
{
    public static class Timing
    {
        public const float WaitForOneFrame = float.NegativeInfinity;
        public static float LocalTime;
        static List<(IEnumerator<float> coroutine, float resumeAt)> running = new List<(IEnumerator<float>, float)>();

        public static void RunCoroutine(IEnumerator<float> coroutine)
        {
            if (coroutine.MoveNext())
                running.Add((coroutine, coroutine.Current));
        }

        public static float WaitForSeconds(float seconds) { return LocalTime + seconds; }

        // Backwards, so that a coroutine started during this frame first resumes on the next.
        public static void Update(float deltaTime)
        {
            LocalTime += deltaTime;
            for (int i = running.Count - 1; i >= 0; i--)
            {
                IEnumerator<float> coroutine = running[i].coroutine;
                if (running[i].resumeAt > LocalTime) continue;
                if (coroutine.MoveNext())
                    running[i] = (coroutine, coroutine.Current);
                else
                    running.RemoveAt(i);
            }
        }
    }
}
