// Stand-in for the uScript runtime: only what the project calls, each node doing its work.
using System.Collections.Generic;
using UnityEngine;

public class NodePath : System.Attribute
{
	public NodePath(string path) { }
}

public class FriendlyName : System.Attribute
{
	public FriendlyName(string name, string description) { }
}

public class uScriptLogic
{
	public virtual void SetParent(GameObject g)
	{
	}
}

public class uScript_GUI : MonoBehaviour
{
}

// Relays the engine's frame calls to the graphs that subscribe.
public class uScript_Update : MonoBehaviour
{
	public delegate void uScriptEventHandler(object sender, System.EventArgs args);

	public event uScriptEventHandler OnUpdate;
	public event uScriptEventHandler OnLateUpdate;
	public event uScriptEventHandler OnFixedUpdate;

	public void Update() { OnUpdate?.Invoke(this, System.EventArgs.Empty); }
	public void LateUpdate() { OnLateUpdate?.Invoke(this, System.EventArgs.Empty); }
	public void FixedUpdate() { OnFixedUpdate?.Invoke(this, System.EventArgs.Empty); }
}

public class uScriptCon_CompareBool : uScriptLogic
{
	public bool True { get; private set; }
	public bool False { get; private set; }

	public void In(bool Bool)
	{
		True = Bool;
		False = !Bool;
	}
}

public class uScriptAct_SetBool : uScriptLogic
{
	public void True(out bool Target) { Target = true; }
	public void False(out bool Target) { Target = false; }
}

public static class uScriptCustomEvent
{
	public enum SendGroup { All }

	public delegate void Handler(string name, object value, SendGroup sendGroup, GameObject sender);

	// Whatever listens for custom events subscribes here.
	public static event Handler OnCustomEvent;

	public static void Send(string name, object value, SendGroup sendGroup, GameObject sender)
	{
		OnCustomEvent?.Invoke(name, value, sendGroup, sender);
	}
}

public class uScriptAct_SendCustomEventString : uScriptLogic
{
	public bool Out { get; private set; }

	public void SendCustomEvent(string EventName, string EventValue, uScriptCustomEvent.SendGroup sendGroup, GameObject EventSender)
	{
		uScriptCustomEvent.Send(EventName, EventValue, sendGroup, EventSender);
		Out = true;
	}
}

public static class uScriptDebug
{
	public enum Type { Error }

	public static void Log(string message, Type type)
	{
		Debug.Log(type + ": " + message);
	}
}

// Holds what the editor shows and the breakpoints it sets.
public class uScript_MasterComponent : MonoBehaviour
{
	public static uScript_MasterComponent LatestMasterComponent { get; private set; }

	public readonly Dictionary<string, object> NodeValues = new Dictionary<string, object>();
	public readonly List<string> Breakpoints = new List<string>();
	public string CurrentBreakpoint = string.Empty;

	public uScript_MasterComponent()
	{
		LatestMasterComponent = this;
	}

	public void UpdateNodeValue(string key, object value)
	{
		NodeValues[key] = value;
	}

	public static bool FindBreakpoint(string id)
	{
		return LatestMasterComponent.Breakpoints.Contains(id);
	}
}
