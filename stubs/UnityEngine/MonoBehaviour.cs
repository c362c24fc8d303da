// Stand-in for the engine's MonoBehaviour: coroutines and InvokeRepeating on scaled time.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;
        internal List<Routine> routines = new List<Routine>();

        /// <summary>Runs the routine up to its first yield, then on the frames that follow.</summary>
        public void StartCoroutine(IEnumerator routine)
        {
            // Unity returns a Coroutine handle and refuses to start a coroutine on an inactive
            // object; this stub returns nothing and does not check activity.
            Routine r = new Routine(this, routine);
            routines.Add(r);
            if (!r.Step())
            {
                routines.Remove(r);
            }
        }

        public void StopAllCoroutines()
        {
            routines.Clear();
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Player.invokes.Add(new Invocation(this, methodName, Player.time + time, repeatRate));
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    /// <summary>A running coroutine: resumes on a later frame once its scaled wait is over.</summary>
    internal class Routine
    {
        private MonoBehaviour owner;
        private IEnumerator body;
        private double resumeAt;
        private int frame;

        internal Routine(MonoBehaviour owner, IEnumerator body)
        {
            this.owner = owner;
            this.body = body;
        }

        internal bool Due { get { return Player.frame > frame && Player.time >= resumeAt - Player.Epsilon; } }

        /// <summary>False once the routine has ended.</summary>
        internal bool Step()
        {
            try
            {
                if (!body.MoveNext())
                {
                    return false;
                }
            }
            catch (System.Exception e)
            {
                Player.Report(e, owner, "coroutine");
                return false;
            }
            WaitForSeconds wait = body.Current as WaitForSeconds;
            resumeAt = Player.time + (wait == null ? 0 : wait.seconds);
            frame = Player.frame;
            return true;
        }
    }

    /// <summary>A method called by name after a delay, then every repeatRate seconds.</summary>
    internal class Invocation
    {
        private MonoBehaviour owner;
        private string method;
        private double next;
        private float rate;

        internal Invocation(MonoBehaviour owner, string method, double next, float rate)
        {
            this.owner = owner;
            this.method = method;
            this.next = next;
            this.rate = rate;
        }

        internal void Run()
        {
            while (Player.invokes.Contains(this) && Player.time >= next - Player.Epsilon)
            {
                next += rate;
                Player.Call(owner, method, null, false);
            }
        }
    }
}
