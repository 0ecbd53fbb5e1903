/*
 * Checks Help_Component in a scene built as Unity would have it: an owner holding the master
 * component, a HelpBar under Canvas, and Awake, OnEnable and Start called in that order. Frame
 * stands for one engine frame and can set a text and raise Signal first. Custom events are
 * captured in sent as "name from sender: value" strings, and the facts check them against Signal,
 * breakpoints, OnDisable and NodeValues.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The scene as Unity would have it, driven in Unity's order.
public class HelpTests : IDisposable
{
	readonly List<string> sent = new List<string>();
	readonly GameObject owner = new GameObject("Owner");
	readonly uScript_MasterComponent master;
	readonly Help_Component component;
	Help graph => component.ExposedVariables;

	public HelpTests()
	{
		uScriptCustomEvent.OnCustomEvent += Listen;
		// The master is made before the component, and its constructor makes it
		// LatestMasterComponent, which FindBreakpoint reads, so each test stops on its own
		// breakpoints.
		master = owner.AddComponent<uScript_MasterComponent>();
		new GameObject("HelpBar").transform.parent = new GameObject("Canvas").transform;
		component = owner.AddComponent<Help_Component>();
		component.Awake();
		component.OnEnable();
		component.Start();
	}

	/// <summary>
	/// OnCustomEvent is static, so without unsubscribing, one test's listener would also collect
	/// the sends of later tests.
	/// </summary>
	public void Dispose() => uScriptCustomEvent.OnCustomEvent -= Listen;

	void Listen(string name, object value, uScriptCustomEvent.SendGroup group, GameObject sender) => sent.Add(name + " from " + sender.name + ": " + value);

	void Frame(string text = null)
	{
		if (text != null)
		{
			graph.Text_Help_Bar = text;
			graph.Signal = true;
		}
		component.Update();
		uScript_Update hooks = owner.GetComponent<uScript_Update>();
		hooks.Update();
		hooks.LateUpdate();
		hooks.FixedUpdate();
	}

	[Fact]
	public void SendsTheTextOncePerSignal()
	{
		Frame("Press F1 for help");
		Assert.False(graph.Signal);
		Frame();
		// An empty text still sends, which gives a line that ends in ": ".
		Frame("");
		Assert.Equal(new[] { "HelpBar from HelpBar: Press F1 for help", "HelpBar from HelpBar: " }, sent);
	}

	[Fact]
	public void PushesValuesToTheEditor()
	{
		graph.Text_Help_Bar = "Jump";
		Frame();
		Assert.Equal("Jump", master.NodeValues["Help.uscript:Text Help Bar"]);
		Assert.Equal("Jump", master.NodeValues["e3d14803-32f9-4965-999c-bb865e3b7bc0"]);
		Assert.Equal(false, master.NodeValues["Help.uscript:Signal"]);
		Assert.Equal(false, master.NodeValues["ca72f52e-3637-47f8-8256-6543c3f2d728"]);
	}

	[Fact]
	public void StopsAtABreakpointAndResumes()
	{
		master.Breakpoints.Add("af7c45a5-e900-4d05-81a8-6a4459790841");
		Frame("One");
		Assert.Empty(sent);
		Assert.Equal("af7c45a5-e900-4d05-81a8-6a4459790841", master.CurrentBreakpoint);
		// A bare component.Update, with no hook events, releases the send held at the breakpoint.
		component.Update();
		Assert.Equal(new[] { "HelpBar from HelpBar: One" }, sent);
	}

	[Fact]
	public void StopsWhileDisabledAndResumesOnce()
	{
		component.OnDisable();
		Frame("Wait");
		Assert.Empty(sent);
		component.OnEnable();
		component.OnEnable();
		Frame();
		component.OnDisable();
		Frame("Again");
		Assert.Equal(new[] { "HelpBar from HelpBar: Wait" }, sent);
	}
}
