// Stand-in for Unity's UI (UnityEngine.UI): Text, Toggle and Button keep their state and call
// their listeners when the host clicks them; they draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		string value = "";
		public string text { get => value; set => this.value = Engine.Text(this, this.value, value); }
	}

	public class Toggle : MonoBehaviour
	{
		public bool isOn = true;
		public ToggleEvent onValueChanged = new ToggleEvent();

		public class ToggleEvent
		{
			readonly List<Action<bool>> listeners = new List<Action<bool>>();
			public void AddListener(Action<bool> call) => listeners.Add(call);
			public void Invoke(bool value) => listeners.ForEach(l => l(value));
		}
	}

	public class Button : MonoBehaviour
	{
		public bool interactable = true;
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			readonly List<Action> listeners = new List<Action>();
			public void AddListener(Action call) => listeners.Add(call);
			public void Invoke() => listeners.ForEach(l => l());
		}
	}
}
