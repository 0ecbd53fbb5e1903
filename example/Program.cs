// Plays Unity's part: builds the scene, starts Help_Component and runs two frames per text.
// Usage: dotnet run --project example -- [--break NODE_ID] TEXT...
using System.Collections.Generic;
using UnityEngine;

List<string> texts = new List<string>(args);
GameObject owner = new GameObject("Owner");
uScript_MasterComponent master = owner.AddComponent<uScript_MasterComponent>();
// Parents HelpBar under Canvas, so GameObject.Find in the stub sees it at the path
// "/Canvas/HelpBar".
new GameObject("HelpBar").transform.parent = new GameObject("Canvas").transform;
uScriptCustomEvent.OnCustomEvent += (name, value, group, sender) =>
	System.Console.WriteLine(name + " from " + (null == sender ? "nothing" : sender.name) + ": " + value);

// Takes an id only when one follows "--break"; a lone "--break" stays in the list and is sent as a
// text.
if (texts.Count > 1 && texts[0] == "--break")
{
	master.Breakpoints.Add(texts[1]);
	texts.RemoveRange(0, 2);
}

Help_Component component = owner.AddComponent<Help_Component>();
// Runs the calls in Unity's order, and Awake also hands the owner to the graph through SetParent.
component.Awake();
component.OnEnable();
component.Start();

foreach (string text in texts)
{
	component.ExposedVariables.Text_Help_Bar = text;
	component.ExposedVariables.Signal = true;
	for (int frame = 0; frame < 2; frame++)
	{
		component.Update();
		uScript_Update hooks = owner.GetComponent<uScript_Update>();
		// Each frame calls the component first, then fires the hook events in Update, LateUpdate,
		// FixedUpdate order.
		hooks.Update();
		hooks.LateUpdate();
		hooks.FixedUpdate();
	}
}

foreach (KeyValuePair<string, object> value in master.NodeValues)
{
	System.Console.WriteLine(value.Key + " = " + value.Value);
}
