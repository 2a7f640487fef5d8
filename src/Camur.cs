using UnityEngine;

/// <summary>
/// Empty behaviour. Start, Update and Main are virtual so subclasses can override them.
/// </summary>
[System.Serializable]
public class Camur : MonoBehaviour {

	// Use this for initialization
	public virtual void Start () {
}

	// Update is called once per frame
	public virtual void Update () {

	}
	public virtual void Main() {}
}
