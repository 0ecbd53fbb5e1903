using UnityEngine;

// The component that Unity runs; it hands each call on to the graph.
public class Help_Component : MonoBehaviour
{
	public Help ExposedVariables = new Help( );

	public void Awake()
	{
		ExposedVariables.Awake();
		ExposedVariables.SetParent( gameObject );
	}

	public void Start()
	{
		ExposedVariables.Start();
	}

	public void OnEnable()
	{
		ExposedVariables.OnEnable();
	}

	public void OnDisable()
	{
		ExposedVariables.OnDisable();
	}

	public void Update()
	{
		ExposedVariables.Update();
	}

	public void OnDestroy()
	{
		ExposedVariables.OnDestroy();
	}
}
