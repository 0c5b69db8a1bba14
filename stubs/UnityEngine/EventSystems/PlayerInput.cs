// Stand-in for the player's finger and keyboard: what the touch screen and Unity's input module send (UnityEngine)
using UnityEngine.EventSystems;

namespace UnityEngine
{
	public static class PlayerInput
	{
		// A finger taps the active UI object: pointer down, up and click handlers (EventTrigger entries and Button.onClick answer to them).
		public static bool Click(string name)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) return false;
			EventSystem system = EventSystem.current;
			if (system != null) system.pointerOverGameObject = go;
			var data = new PointerEventData(system) { button = PointerEventData.InputButton.Left, position = ScreenPoint(go.transform.position) };
			GameObject clickHandler = ExecuteEvents.GetEventHandler<IPointerClickHandler>(go);
			GameObject pressed = ExecuteEvents.ExecuteHierarchy(go, data, ExecuteEvents.pointerDownHandler) ?? clickHandler;
			EngineLoop.Frame();
			if (pressed != null) ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerUpHandler);
			if (pressed != null && pressed == clickHandler) ExecuteEvents.Execute(pressed, data, ExecuteEvents.pointerClickHandler);
			if (system != null) system.pointerOverGameObject = null;
			EngineLoop.Frame();
			return true;
		}

		// A finger drags from the UI object to a world point: begin-drag, drag and end-drag handlers.
		public static bool Drag(string name, float x, float y)
		{
			GameObject go = GameObject.Find(name);
			if (go == null) return false;
			EventSystem system = EventSystem.current;
			var data = new PointerEventData(system) { button = PointerEventData.InputButton.Left, position = ScreenPoint(go.transform.position) };
			GameObject handler = ExecuteEvents.GetEventHandler<IDragHandler>(go) ?? go;
			ExecuteEvents.Execute(handler, data, ExecuteEvents.beginDragHandler);
			EngineLoop.Frame();
			data.position = ScreenPoint(new Vector3(x, y, 0));
			ExecuteEvents.Execute(handler, data, ExecuteEvents.dragHandler);
			EngineLoop.Frame();
			ExecuteEvents.Execute(handler, data, ExecuteEvents.endDragHandler);
			EngineLoop.Frame();
			return true;
		}

		// A finger taps a world point: mouse button 0 down for a frame, then up.
		public static void Tap(float x, float y)
		{
			Input.PressMouse(0, ScreenPoint(new Vector3(x, y, 0)));
			EngineLoop.Frame();
			Input.ReleaseMouse(0);
			EngineLoop.Frame();
		}

		public static void Key(KeyCode key)
		{
			Input.PressKey(key);
			EngineLoop.Frame();
			Input.ReleaseKey(key);
			EngineLoop.Frame();
		}

		static Vector2 ScreenPoint(Vector3 world)
		{
			Camera camera = Camera.main;
			return camera == null ? (Vector2)world : (Vector2)camera.WorldToScreenPoint(world);
		}
	}
}
