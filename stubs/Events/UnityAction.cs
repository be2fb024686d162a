// Stand-in for the Unity engine, not the engine: the callbacks of events.
namespace UnityEngine.Events {
	public delegate void UnityAction ();

	public delegate void UnityAction<T0, T1> (T0 arg0, T1 arg1);
}
