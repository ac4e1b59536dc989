using UnityEngine;
using UnityEngine.Localization.Components;
using TMPro;

namespace Localization {
    [RequireComponent(typeof(LocalizeStringEvent), typeof(TextMeshProUGUI))]
    public class LocalizeStringEventFiller : MonoBehaviour {
        LocalizeStringEvent localizeStringEvent;
        TMP_Text targetText;

#if UNITY_EDITOR
        void OnValidate() {
            localizeStringEvent = GetComponent<LocalizeStringEvent>();
            targetText = GetComponent<TMP_Text>();
            UnityEditor.Events.UnityEventTools.AddPersistentListener(localizeStringEvent.OnUpdateString, targetText.SetText);
            UnityEditor.EditorApplication.delayCall += Done;
        }
#endif

        void Done() {
            DestroyImmediate(this);
        }
    }
}
