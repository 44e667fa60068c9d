// Stand-in for the Unity engine (UnityEngine.Events): events with the listeners that code adds, and
// the persistent listeners that the inspector wires, which Instantiate keeps.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0>(T0 arg0);

    public class PersistentCall
    {
        public Object target;
        public string methodName;
        public object argument;
    }

    public abstract class UnityEventBase
    {
        [SerializeField]
        List<PersistentCall> persistentCalls = new List<PersistentCall>();

        /// <summary>Wires target.methodName(argument), as the inspector does.</summary>
        public void AddPersistentListener(Object target, string methodName, object argument = null)
        {
            persistentCalls.Add(new PersistentCall { target = target, methodName = methodName, argument = argument });
        }

        protected void InvokePersistentCalls()
        {
            foreach (PersistentCall call in persistentCalls.ToArray())
            {
                // A null target, or a method that is not found, makes this line or the next throw,
                // whereas Unity leaves out a persistent call whose target or method it cannot
                // resolve.
                MethodInfo method = call.target.GetType().GetMethod(call.methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
                method.Invoke(call.target, BindingFlags.DoNotWrapExceptions, null, call.argument == null ? null : new[] { call.argument }, null);
            }
        }
    }

    public class UnityEvent : UnityEventBase
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            InvokePersistentCalls();
            foreach (UnityAction call in listeners.ToArray())
                call();
        }
    }

    public class UnityEvent<T0> : UnityEventBase
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();

        public void AddListener(UnityAction<T0> call) => listeners.Add(call);

        public void Invoke(T0 arg0)
        {
            InvokePersistentCalls();
            foreach (UnityAction<T0> call in listeners.ToArray())
                call(arg0);
        }
    }
}
