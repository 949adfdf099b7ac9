// Stand-in for Unity's Input System package: PlayerInput holds an actions asset read from the
// project's .inputactions JSON; actions read the stand-in Keyboard's keys; the hooked methods get
// a CallbackContext on started, performed and canceled (with a zero value). No Gamepad is connected.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace UnityEngine.InputSystem
{
    public class Keyboard
    {
        public static Keyboard current { get; } = new Keyboard();
        readonly HashSet<string> held = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>Holds or releases a key, named as in a binding path after "&lt;Keyboard&gt;/".</summary>
        public void SetKey(string key, bool down) { if (down) held.Add(key); else held.Remove(key); }
        public void ReleaseAll() => held.Clear();
        public bool IsHeld(string key) => held.Contains(key);
    }

    public class Gamepad
    {
        /// <summary>
        /// This is always null here, as if no gamepad were connected; Unity gives the last gamepad
        /// used.
        /// </summary>
        public static Gamepad current => null;
        /// <summary>
        /// Does nothing in this stub; in Unity it drives the gamepad's rumble motors.
        /// </summary>
        public void SetMotorSpeeds(float lowFrequency, float highFrequency) { }
    }

    public enum InputActionType { Value, Button, PassThrough }
    public enum InputActionPhase { Disabled, Waiting, Started, Performed, Canceled }

    public class InputAction
    {
        public string name { get; }
        public InputActionType type { get; }
        public string expectedControlType { get; }
        public InputActionMap actionMap { get; internal set; }
        public bool enabled { get; private set; }
        internal readonly List<string> keys = new List<string>();
        // A 2D Vector composite: the key of each part, by the part's name (up, down, left, right).
        internal readonly Dictionary<string, string> composite = new Dictionary<string, string>();
        internal Vector2 last;
        public event Action<CallbackContext> started, performed, canceled;

        public InputAction(string name, InputActionType type = InputActionType.Button, string expectedControlType = "Button")
        {
            this.name = name; this.type = type; this.expectedControlType = expectedControlType;
        }

        public void Enable() => enabled = true;
        public void Disable()
        {
            if (enabled && last != Vector2.zero) { last = Vector2.zero; canceled?.Invoke(new CallbackContext(this, Vector2.zero)); }
            enabled = false;
        }

        Vector2 Raw()
        {
            var kb = Keyboard.current;
            if (composite.Count > 0)
            {
                float Key(string part) => composite.TryGetValue(part, out var k) && kb.IsHeld(k) ? 1 : 0;
                var v = new Vector2(Key("right") - Key("left"), Key("up") - Key("down"));
                return v.normalized;
            }
            return keys.Any(kb.IsHeld) ? new Vector2(1, 0) : Vector2.zero;
        }

        bool IsVector => composite.Count > 0;
        public bool IsPressed() => enabled && Raw().magnitude >= 0.5f;
        public TValue ReadValue<TValue>() where TValue : struct => Convert<TValue>(enabled ? Raw() : Vector2.zero);

        internal TValue Convert<TValue>(Vector2 v) where TValue : struct
        {
            // A Vector2 read from a plain key action gives zero, and a float read from a composite
            // gives its length; Unity throws InvalidOperationException when the type does not
            // match the bound control.
            if (typeof(TValue) == typeof(Vector2)) return (TValue)(object)(IsVector ? v : Vector2.zero);
            if (typeof(TValue) == typeof(float)) return (TValue)(object)(IsVector ? v.magnitude : v.x);
            throw new InvalidOperationException("Cannot read value of type " + typeof(TValue).Name + " from action " + name);
        }

        // Started and performed as the value leaves zero, performed as it changes, canceled as it
        // goes back to zero.
        internal void Update()
        {
            if (!enabled) return;
            var now = Raw();
            if (now == last) return;
            var was = last; last = now;
            if (now == Vector2.zero) { canceled?.Invoke(new CallbackContext(this, now)); return; }
            // The started and performed events both get a Performed context, so a listener hooked
            // to both runs twice, each time with performed true, as a key goes down.
            if (was == Vector2.zero) started?.Invoke(new CallbackContext(this, now));
            performed?.Invoke(new CallbackContext(this, now));
        }

        public struct CallbackContext
        {
            readonly Vector2 value;
            public InputAction action { get; }
            public CallbackContext(InputAction action, Vector2 value) { this.action = action; this.value = value; }
            /// <summary>
            /// The phase comes only from the value, so it is never Started and started is always
            /// false; in Unity it is the phase of the callback being raised.
            /// </summary>
            public InputActionPhase phase => value == Vector2.zero ? InputActionPhase.Canceled : InputActionPhase.Performed;
            public bool started => phase == InputActionPhase.Started;
            public bool performed => phase == InputActionPhase.Performed;
            public bool canceled => phase == InputActionPhase.Canceled;
            public TValue ReadValue<TValue>() where TValue : struct => action.Convert<TValue>(value);
        }
    }

    public class InputActionMap
    {
        public string name { get; }
        public readonly List<InputAction> actions = new List<InputAction>();
        public InputActionMap(string name) { this.name = name; }
        public bool enabled => actions.Any(a => a.enabled);
        public void Enable() { foreach (var a in actions) a.Enable(); }
        public void Disable() { foreach (var a in actions) a.Disable(); }
        public InputAction FindAction(string actionName) => actions.FirstOrDefault(a => string.Equals(a.name, actionName, StringComparison.OrdinalIgnoreCase));
    }

    public class InputActionAsset
    {
        public readonly List<InputActionMap> actionMaps = new List<InputActionMap>();

        /// <summary>The action of that name in any map; a missing name throws, as in Unity.</summary>
        public InputAction this[string actionName] =>
            FindAction(actionName) ?? throw new KeyNotFoundException("Cannot find action '" + actionName + "'");
        /// <summary>
        /// Takes a bare action name only; Unity also accepts "map/action" and action IDs.
        /// </summary>
        public InputAction FindAction(string actionName) => actionMaps.Select(m => m.FindAction(actionName)).FirstOrDefault(a => a != null);
        public InputActionMap FindActionMap(string mapName) => actionMaps.FirstOrDefault(m => string.Equals(m.name, mapName, StringComparison.OrdinalIgnoreCase));
        public void Enable() { foreach (var m in actionMaps) m.Enable(); }
        public void Disable() { foreach (var m in actionMaps) m.Disable(); }

        /// <summary>Reads an asset in Unity's .inputactions JSON layout: maps, their actions and keyboard bindings.</summary>
        public static InputActionAsset FromJson(string json)
        {
            var asset = new InputActionAsset();
            using var doc = JsonDocument.Parse(json);
            foreach (var m in doc.RootElement.GetProperty("maps").EnumerateArray())
            {
                var map = new InputActionMap(m.GetProperty("name").GetString());
                foreach (var a in m.GetProperty("actions").EnumerateArray())
                {
                    var type = Enum.Parse<InputActionType>(a.GetProperty("type").GetString());
                    var ect = a.TryGetProperty("expectedControlType", out var e) ? e.GetString() : "";
                    map.actions.Add(new InputAction(a.GetProperty("name").GetString(), type, ect) { actionMap = map });
                }
                foreach (var b in m.GetProperty("bindings").EnumerateArray())
                {
                    var action = map.FindAction(b.GetProperty("action").GetString());
                    var path = b.GetProperty("path").GetString();
                    if (action == null || (b.TryGetProperty("isComposite", out var c) && c.GetBoolean())) continue;
                    // Only keyboard bindings are kept and other device paths are dropped, whereas
                    // Unity keeps every binding.
                    var key = path.StartsWith("<Keyboard>/") ? path.Substring("<Keyboard>/".Length) : null;
                    if (key == null) continue;
                    if (b.TryGetProperty("isPartOfComposite", out var p) && p.GetBoolean()) action.composite[b.GetProperty("name").GetString()] = key;
                    else action.keys.Add(key);
                }
                asset.actionMaps.Add(map);
            }
            return asset;
        }
    }

    public class PlayerInput : MonoBehaviour
    {
        internal static readonly List<PlayerInput> all = new List<PlayerInput>();
        public InputActionAsset actions { get; set; }
        /// <summary>The map switched on at start; with none, every map is on.</summary>
        public string defaultActionMap { get; set; }
        public InputActionMap currentActionMap { get; private set; }
        /// <summary>
        /// Fixed here; in Unity it names the control scheme of the devices paired to the player.
        /// </summary>
        public string currentControlScheme => "Keyboard&Mouse";

        /// <summary>Hooks a method to an action's events, as the inspector's Unity Events do.</summary>
        public void AddActionListener(string actionName, Action<InputAction.CallbackContext> listener)
        {
            var a = actions[actionName];
            a.started += listener; a.performed += listener; a.canceled += listener;
        }

        void OnEnable()
        {
            all.Add(this);
            if (string.IsNullOrEmpty(defaultActionMap)) actions?.Enable();
            else SwitchCurrentActionMap(defaultActionMap);
        }
        void OnDisable()
        {
            all.Remove(this);
            actions?.Disable();
        }

        public void SwitchCurrentActionMap(string mapNameOrId)
        {
            var map = actions.FindActionMap(mapNameOrId) ?? throw new ArgumentException("Cannot find action map '" + mapNameOrId + "'");
            foreach (var m in actions.actionMaps) if (m != map) m.Disable();
            map.Enable();
            currentActionMap = map;
        }

        internal static void UpdateAll()
        {
            all.RemoveAll(p => p.destroyed);
            foreach (var p in all.ToList())
                foreach (var a in p.actions.actionMaps.SelectMany(m => m.actions).ToList()) a.Update();
        }
    }
}
