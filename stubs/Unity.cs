// A plain stand-in for the Unity engine and editor, Unity Localization and TextMesh Pro: only what src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine {
    /// <summary>
    /// Mimics just the engine, editor, localization and text classes the scripts call, keeping each
    /// GameObject's components in a plain list.
    /// </summary>
    public class Object {
        /// <summary>
        /// Only removes a component from its GameObject's list, whereas Unity destroys any object,
        /// GameObjects included.
        /// </summary>
        public static void DestroyImmediate(Object obj) {
            var component = (Component)obj;
            component.gameObject.components.Remove(component);
        }
    }
    public class Component : Object {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        /// <summary>
        /// Calls the named method on this component alone and skips a missing one silently; Unity's
        /// SendMessage reaches every script on the GameObject and by default logs an error when
        /// none receives it.
        /// </summary>
        public void SendMessage(string methodName) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
    }
    public class MonoBehaviour : Component {
        public static void print(object message) => Debug.Log(message);
    }
    public class GameObject : Object {
        internal List<Component> components = new List<Component>();
        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        Component AddComponent(Type type) {
            foreach(var requiredType in type.GetCustomAttributes<RequireComponent>().SelectMany(required => required.types)) {
                if(!components.Any(requiredType.IsInstanceOfType)) {
                    AddComponent(requiredType);
                }
            }
            var component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            components.Add(component);
            component.SendMessage("OnValidate");
            return component;
        }
    }
    public static class Debug {
        public static void Log(object message) => Console.WriteLine(message);
        public static void LogError(object message) => Console.WriteLine(message);
    }
    public class SerializeField : Attribute { }
    public class ContextMenu : Attribute {
        public ContextMenu(string itemName) { }
    }
    public class RequireComponent : Attribute {
        public Type[] types;
        public RequireComponent(params Type[] types) => this.types = types;
    }
}

namespace UnityEngine.Events {
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent<T0> {
        UnityAction<T0> listeners;
        public void AddListener(UnityAction<T0> call) => listeners += call;
        public void Invoke(T0 arg0) => listeners?.Invoke(arg0);
    }
}

namespace UnityEditor {
    public static class EditorApplication {
        public static Action delayCall;
    }
}

namespace UnityEditor.Events {
    public static class UnityEventTools {
        // With no scene to save it in, the listener is added to the event.
        public static void AddPersistentListener<T0>(UnityEvent<T0> unityEvent, UnityAction<T0> call) => unityEvent.AddListener(call);
    }
}

namespace UnityEngine.Localization {
    public class LocalizedString : Dictionary<string, SmartFormat.PersistentVariables.IVariable> {
        public Tables.TableReference TableReference;
        public Tables.TableEntryReference TableEntryReference;
        public LocalizedString(Tables.TableReference tableReference, Tables.TableEntryReference tableEntryReference) {
            TableReference = tableReference;
            TableEntryReference = tableEntryReference;
        }
        // Without Unity's string database there is nothing to regenerate.
        public void RefreshString() { }
    }
}

namespace UnityEngine.Localization.Tables {
    public struct TableReference { public string TableCollectionName; }
    public struct TableEntryReference { public string Key; }
    public class SharedTableData {
        Dictionary<string, long> ids = new Dictionary<string, long>();
        public void AddKey(string key) => ids[key] = ids.Count + 1;
        /// <summary>
        /// Returns text made of the key and its id, whereas Unity returns the shared entry object.
        /// </summary>
        public string GetEntry(string key) => $"{key}, id {GetId(key)}";
        public long GetId(string key) => ids.GetValueOrDefault(key);
    }
    public abstract class LocalizationTable { }
    public class TableEntry { }
}

namespace UnityEngine.Localization.SmartFormat.PersistentVariables {
    public interface IVariable { }
    public class Variable<T> : IVariable {
        public T Value { get; set; }
        public override string ToString() => $"{Value}";
    }
}

namespace UnityEngine.Localization.Components {
    public class LocalizeStringEvent : MonoBehaviour {
        public UnityEvent<string> OnUpdateString = new UnityEvent<string>();
    }
}

namespace TMPro {
    public class TMP_Text : UnityEngine.MonoBehaviour {
        public string text;
        public void SetText(string sourceText) => text = sourceText;
    }
    public class TextMeshProUGUI : TMP_Text { }
}
