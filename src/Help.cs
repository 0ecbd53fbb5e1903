/*
 * Each update tick from the parent object checks the public Signal flag. When it is true, the
 * graph sends a custom string event named HelpBar carrying Text_Help_Bar, using the object found
 * at /Canvas/HelpBar as sender, then sets Signal back to false. The update hooks come from a
 * uScript_Update component on the parent, added if it is absent. They are attached in Start or
 * OnEnable and removed in OnDisable. Each relay step raises a shared relayCallCount capped at
 * MaxRelayCallCount. CheckDebugBreak can pause a step and store it for Update to resume on a later
 * frame.
 */
using UnityEngine;
[NodePath("Graphs")]

[FriendlyName("Untitled", "")]

[System.Serializable]

public class Help : uScriptLogic
{
	//
	// VARIABLES
	//
	private const int MaxRelayCallCount = 1000;

	/// <summary>
	/// Set true by Start and OnEnable and false by OnDisable; while false, SyncUnityHooks looks up
	/// the sender again and resubscribes, and RegisterForUnityHooks only subscribes when it is
	/// false.
	/// </summary>
	private bool m_RegisteredForEvents = false;

	// Used by Coroutines
	private delegate void ContinueExecution();
	/// <summary>
	/// Holds the relay method stopped at a breakpoint; Update runs it once and clears it.
	/// </summary>
	private ContinueExecution m_ContinueExecution = null;
	/// <summary>
	/// While true, CheckDebugBreak refuses every node, so no graph step runs until Update resumes
	/// the stored method.
	/// </summary>
	private bool m_Breakpoint = false;

	// Used by Finite State Machines
	private int relayCallCount = 0;

	//
	// GRAPH INPUT PARAMETERS
	//
	[UnityEngine.MultilineAttribute(3)]
	public string Text_Help_Bar = string.Empty;

	/// <summary>
	/// Trigger flag: set true elsewhere, it makes the next update send the event, after which
	/// Relay_False_9 writes false, so one raise gives one event.
	/// </summary>
	public bool Signal = false;


	//
	// PRIVATE VARIABLES
	//
	private UnityEngine.GameObject parentGameObject;
    /// <summary>
    /// The object whose uScript_Update events drive the graph; assigned from parentGameObject, so
    /// it stays null until SetParent is called.
    /// </summary>
    private UnityEngine.GameObject owner_Connection_4 = null;

	uScript_GUI thisScriptsOnGuiListener;


	//
	// LOGIC NODES
	//
    private uScriptAct_SendCustomEventString logic_uScriptAct_SendCustomEventString_uScriptAct_SendCustomEventString_0 = new uScriptAct_SendCustomEventString( );
    private string logic_uScriptAct_SendCustomEventString_EventName_0 = "HelpBar";
    private string logic_uScriptAct_SendCustomEventString_EventValue_0 = string.Empty;
    private bool logic_uScriptAct_SendCustomEventString_Out_0 = true;
	private uScriptCustomEvent.SendGroup logic_uScriptAct_SendCustomEventString_sendGroup_0 = default(uScriptCustomEvent.SendGroup);
	private UnityEngine.GameObject logic_uScriptAct_SendCustomEventString_EventSender_0 = null;
    private uScriptCon_CompareBool logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6 = new uScriptCon_CompareBool( );
    private bool logic_uScriptCon_CompareBool_Bool_6 = false;
    private bool logic_uScriptCon_CompareBool_True_6 = true;
    private bool logic_uScriptCon_CompareBool_False_6 = true;
    private uScriptAct_SetBool logic_uScriptAct_SetBool_uScriptAct_SetBool_9 = new uScriptAct_SetBool( );
    /// <summary>
    /// Receives the out value from the SetBool node, which is then copied into Signal.
    /// </summary>
    private bool logic_uScriptAct_SetBool_Target_9 = false;
    private bool logic_uScriptAct_SetBool_Out_9 = true;
    private bool logic_uScriptAct_SetBool_SetTrue_9 = true;
    private bool logic_uScriptAct_SetBool_SetFalse_9 = true;


	//
	// SUPPORT FUNCTIONS
	//


	// This function will attempt to locate the reference if it is not already cached
	private void SyncUnityHooks()
	{
		SyncEventListeners();

		// Locate GameObject By Search (/Canvas/HelpBar)
		if ( null == logic_uScriptAct_SendCustomEventString_EventSender_0 || !m_RegisteredForEvents )
		{
			// GameObject.Find returns null when no active object matches, and the null is then
			// passed on as the event sender.
			logic_uScriptAct_SendCustomEventString_EventSender_0 = UnityEngine.GameObject.Find( "/Canvas/HelpBar" );
		}


		// In Unity's order OnEnable runs before Start, so by the time Start calls this the flag is
		// already true and a set owner is not subscribed a second time.
		if ( null == owner_Connection_4 || !m_RegisteredForEvents )
		{
			owner_Connection_4 = parentGameObject;
			if (null != owner_Connection_4)
			{
				uScript_Update evtSource = owner_Connection_4.GetComponent<uScript_Update>();
				if (null == evtSource)
				{
					// Adding the component when it is missing guarantees an update source, without
					// which the graph never runs.
					evtSource = owner_Connection_4.AddComponent<uScript_Update>();
				}
				if (null != evtSource)
				{
					evtSource.OnUpdate += new uScript_Update.uScriptEventHandler(Instance_OnUpdate_3);
					evtSource.OnLateUpdate += new uScript_Update.uScriptEventHandler(Instance_OnLateUpdate_3);
					evtSource.OnFixedUpdate += new uScript_Update.uScriptEventHandler(Instance_OnFixedUpdate_3);
				}
			}
		}



	}

	// Register for events
	void RegisterForUnityHooks()
	{
		// Ensure references are synchronized
		SyncEventListeners();

		// Prevents duplicate handler subscriptions; OnDisable clears the flag so a later enable
		// subscribes again.
		if ( m_RegisteredForEvents )
		{
			return;
		}
		
		if (null != owner_Connection_4)
		{
			uScript_Update evtSource = owner_Connection_4.GetComponent<uScript_Update>();
			if(null == evtSource) // It was removed in the editor
			{
				evtSource = owner_Connection_4.AddComponent<uScript_Update>();
			}
			if (null != evtSource) // poll again
			{
				evtSource.OnUpdate += new uScript_Update.uScriptEventHandler(Instance_OnUpdate_3);
				evtSource.OnLateUpdate += new uScript_Update.uScriptEventHandler(Instance_OnLateUpdate_3);
				evtSource.OnFixedUpdate += new uScript_Update.uScriptEventHandler(Instance_OnFixedUpdate_3);
			}
		}

	}



	// This function ensures that listener are syncronized with the variables passed into this script
	void SyncEventListeners()
	{
		// Does nothing, although Update and both hook methods call it.
		return;
	}

	// Tear down the listener hooks
	void UnregisterEventListeners()
	{

		if (null != owner_Connection_4)
		{
			uScript_Update evtSource = owner_Connection_4.GetComponent<uScript_Update>();
			if (null != evtSource)
			{
				// Removing with a fresh delegate works because delegate equality compares target
				// and method, not instance.
				evtSource.OnUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnUpdate_3);
				evtSource.OnLateUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnLateUpdate_3);
				evtSource.OnFixedUpdate -= new uScript_Update.uScriptEventHandler(Instance_OnFixedUpdate_3);
			}
		}

	}



	//
	//
	// REQUIRED uScript Component Functions
	// OnEnable
	// Start
	// Update
	//
	// Relay_In_X methods
	//
	//
	public override void SetParent(UnityEngine.GameObject g)
	{
		// Without a parent the owner stays null, no update hooks attach and the graph never fires.
		parentGameObject = g;
        logic_uScriptAct_SendCustomEventString_uScriptAct_SendCustomEventString_0.SetParent(g);
        logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.SetParent(g);
        logic_uScriptAct_SetBool_uScriptAct_SetBool_9.SetParent(g);
		owner_Connection_4=parentGameObject;
	}

	//
	// Awake is called every time a component script of its class is loaded
	// int the current scene.
	//
	public void Awake()
	{

	}


	//
	// Start is only called once in the lifetime of the behavior.
	// The difference between Awake and Start is that Start is only called if the script
	// instance is Enabled. 
	//
	public void Start()
	{
		SyncUnityHooks();

		// Register for unity hooks
		m_RegisteredForEvents = true;
	}

	public void OnEnable()
	{
		RegisterForUnityHooks();

		// Marks the hooks as attached so Start's SyncUnityHooks call does not add them again.
		m_RegisteredForEvents = true;	
	}


	//
	// OnDisable is called when the object goes out of scope
	//
	public void OnDisable()
	{
		// tear down event listeners
		UnregisterEventListeners();

		// Clearing the flag lets the next OnEnable subscribe afresh.
		m_RegisteredForEvents = false;
	}


	//
	// Update is called once per frame.
	//
	public void Update()
	{
		
		// Reset only while below the limit. One firing tick counts 3: Compare Bool, Send Custom
		// Event and Set Bool. Once a chain reaches 1000, the count stays at or above it and this
		// check no longer resets it.
		if (relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		
		// Continue from breakpoint
		if (null != m_ContinueExecution)
		{
			// Cleared before the call so the resumed method can store a new breakpoint without it
			// being overwritten.
			ContinueExecution temp = m_ContinueExecution;
			m_ContinueExecution = null;
			m_Breakpoint = false;
			temp();
			// A resume frame skips the editor value refresh.
			return;
		}
		
		UpdateEditorValues();
	

		// local variable synchronization
		SyncEventListeners();


	}


	// OnDestroy is called when the script has been removed.
	public void OnDestroy()
	{

	}




	//
	//
	//
	// EventHub Registrations
	//
	// Instance_eventname
	//
	void Instance_OnUpdate_3(object o, System.EventArgs e)
	{
		// Each hook resets the counter, so the loop limit applies to the chain started by a single
		// update event.
		if (relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		
		Relay_OnUpdate_3();
	}
	void Instance_OnLateUpdate_3(object o, System.EventArgs e)
	{
		if (relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		
		Relay_OnLateUpdate_3();
	}
	void Instance_OnFixedUpdate_3(object o, System.EventArgs e)
	{
		if (relayCallCount < MaxRelayCallCount)
		{
			relayCallCount = 0;
		}
		
		Relay_OnFixedUpdate_3();
	}



	void Relay_SendCustomEvent_0()
	{

		// Post-increment compares the old count: the 1000th call still runs, and later calls log
		// the error instead.
		if (relayCallCount++ < MaxRelayCallCount)
		{
			// Passes itself as the continuation, so a paused send resumes exactly here.
			if (CheckDebugBreak("02a55b90-4589-4ef3-bf66-3dba99fe3a1b", "Send_Custom_Event__String_", Relay_SendCustomEvent_0))
			{
				return;
			}

            // Copied at send time, so the event carries whatever text the field holds on that
            // frame.
            logic_uScriptAct_SendCustomEventString_EventValue_0 = Text_Help_Bar;
            logic_uScriptAct_SendCustomEventString_uScriptAct_SendCustomEventString_0.SendCustomEvent( logic_uScriptAct_SendCustomEventString_EventName_0, logic_uScriptAct_SendCustomEventString_EventValue_0, logic_uScriptAct_SendCustomEventString_sendGroup_0, logic_uScriptAct_SendCustomEventString_EventSender_0 );

			if (logic_uScriptAct_SendCustomEventString_uScriptAct_SendCustomEventString_0.Out)
			{
				// Resetting Signal after a successful send stops the event from repeating on every
				// frame.
				Relay_False_9();
			}

		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Help.uscript at Send Custom Event (String).  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}


	}


	//Relay In event
	void Relay_OnUpdate_3()
	{
		// Late and fixed updates share this breakpoint id but only check it; only OnUpdate
		// continues into Compare Bool.
		if(CheckDebugBreak("61252566-3e88-41c2-8ac4-58f8b7da5366", "Global_Update", Relay_OnUpdate_3))
		{
			return;
		}

		Relay_In_6();
	}


	//Relay In event
	void Relay_OnLateUpdate_3()
	{
		if(CheckDebugBreak("61252566-3e88-41c2-8ac4-58f8b7da5366", "Global_Update", Relay_OnLateUpdate_3))
		{
			return;
		}


	}


	//Relay In event
	void Relay_OnFixedUpdate_3()
	{
		if(CheckDebugBreak("61252566-3e88-41c2-8ac4-58f8b7da5366", "Global_Update", Relay_OnFixedUpdate_3))
		{
			return;
		}


	}


	void Relay_In_6()
	{

		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("af7c45a5-e900-4d05-81a8-6a4459790841", "Compare_Bool", Relay_In_6))
			{
				return;
			}

			// Signal is read fresh on every update, so changes made between frames take effect on
			// the next tick.
			logic_uScriptCon_CompareBool_Bool_6 = Signal;
			logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.In( logic_uScriptCon_CompareBool_Bool_6 );

			// When Signal is false the chain ends here for this tick.
			if (logic_uScriptCon_CompareBool_uScriptCon_CompareBool_6.True)
			{
				Relay_SendCustomEvent_0();
			}

		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Help.uscript at Compare Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}


	}


	void Relay_True_9()
	{

		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("1071b822-2fad-44a1-bd7a-73961a0df5bc", "Set_Bool", Relay_True_9))
			{
				return;
			}

            logic_uScriptAct_SetBool_uScriptAct_SetBool_9.True( out logic_uScriptAct_SetBool_Target_9 );
			Signal = logic_uScriptAct_SetBool_Target_9;

		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Help.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}


	}


	void Relay_False_9()
	{

		if (relayCallCount++ < MaxRelayCallCount)
		{
			if (CheckDebugBreak("1071b822-2fad-44a1-bd7a-73961a0df5bc", "Set_Bool", Relay_False_9))
			{
				return;
			}

            logic_uScriptAct_SetBool_uScriptAct_SetBool_9.False( out logic_uScriptAct_SetBool_Target_9 );
			// Writing false here is what makes each raise of Signal fire once.
			Signal = logic_uScriptAct_SetBool_Target_9;

		}
		else
		{
			uScriptDebug.Log("Possible infinite loop detected in uScript Help.uscript at Set Bool.  If this is in error you can change the Maximum Node Recursion in the Preferences Panel and regenerate the script.", uScriptDebug.Type.Error);
		}


	}




	// Update the debug info (in the editor) with the current variable values
	void UpdateEditorValues()
	{
		// Each value is reported twice, once under a readable name and once under a node id.
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Help.uscript:Text Help Bar", Text_Help_Bar);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("e3d14803-32f9-4965-999c-bb865e3b7bc0", Text_Help_Bar);

		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("Help.uscript:Signal", Signal);
		uScript_MasterComponent.LatestMasterComponent.UpdateNodeValue("ca72f52e-3637-47f8-8256-6543c3f2d728", Signal);
	}




	// Support code for breakpoints
	bool CheckDebugBreak(string guid, string name, ContinueExecution method)
	{
		// While paused, every node is refused until Update resumes the stored method.
		if (m_Breakpoint)
		{
			return true;
		}


		if (uScript_MasterComponent.FindBreakpoint(guid))
		{
			// Second hit of the same breakpoint: the stored method reruns after resume, this
			// clears it and returns false, so the node executes instead of pausing again.
			if (uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint == guid)
			{
				uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = string.Empty;
			}
			else
			{
				uScript_MasterComponent.LatestMasterComponent.CurrentBreakpoint = guid;
				UpdateEditorValues();
				UnityEngine.Debug.Log("uScript BREAK Node:" + name + " ((Time: " + UnityEngine.Time.time + ")");
				// Debug.Break pauses the editor, and execution continues on a later Update through
				// m_ContinueExecution.
				UnityEngine.Debug.Break();
				m_ContinueExecution = method;
				m_Breakpoint = true;
				return true;
			}
		}


		return false;
	}



}
