/*
 * Copies a localized string reference, binds one or several typed local variables to the copy and
 * refreshes it, so callers get a filled-in string while the reference they passed stays unchanged.
 */
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.SmartFormat.PersistentVariables;

namespace Localization {
    public static class LocalizationHelper {
        public static LocalizedString GetLocalizedStringWithSetVariable<T>(LocalizedString stringReference, string key, T value) {
            // Only the table and entry references carry over, so variables already set on the
            // source are not copied.
            var strRef = new LocalizedString(stringReference.TableReference, stringReference.TableEntryReference);
            strRef[key] = new Variable<T> { Value = value };
            strRef.RefreshString();
            return strRef;
        }

        public static LocalizedString GetLocalizedStringWithSetVariables<T>(LocalizedString stringReference, LocalizationVariableKeyValuePair<T>[] kvps) {
            var strRef = new LocalizedString(stringReference.TableReference, stringReference.TableEntryReference);
            // A key given twice keeps the value of its last occurrence.
            foreach(var kvp in kvps) {
                strRef[kvp.key] = new Variable<T> { Value = kvp.value };
            }
            strRef.RefreshString();
            return strRef;
        }
    }
    public class LocalizationVariableKeyValuePair<T> {
        public string key;
        public T value;
    }
}
