// Plays the Unity editor's part for the scripts in src/; run it from the project's root: dotnet run
using System.Reflection;
using Localization;
using TMPro;
using UnityEditor;
using UnityEngine;
using UnityEngine.Localization;
using UnityEngine.Localization.Components;
using UnityEngine.Localization.Tables;

// Drives the scripts outside the editor: it runs the importer's migration on a one-key shared
// table, prints localized strings built by the helper, then adds the filler to an object, fires
// that object's LocalizeStringEvent and reports the text and whether the filler component remains.
var importer = new GameObject().AddComponent<LocalizationImporter>();
var table = new SharedTableData();
table.AddKey("agent_name");
// The importer's non-public instance field named table is filled by reflection; in the stub,
// agent_name gets id 1.
typeof(LocalizationImporter).GetField("table", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(importer, table);
importer.SendMessage("MigrateCsvToLocalizationTable");

var greeting = new LocalizedString(new TableReference { TableCollectionName = "UI" }, new TableEntryReference { Key = "greeting" });
Log(LocalizationHelper.GetLocalizedStringWithSetVariable(greeting, "name", "Ada"));
Log(LocalizationHelper.GetLocalizedStringWithSetVariables(greeting, new[] {
    new LocalizationVariableKeyValuePair<int> { key = "gold", value = 5 },
    new LocalizationVariableKeyValuePair<int> { key = "level", value = 2 }
}));

var texts = new GameObject();
texts.AddComponent<LocalizeStringEventFiller>();
// Invokes delayCall by hand where the editor would, so anything queued on it while AddComponent
// sent OnValidate runs before the event fires.
EditorApplication.delayCall();
texts.GetComponent<LocalizeStringEvent>().OnUpdateString.Invoke("Hallo");
Debug.Log($"Filler: text {texts.GetComponent<TMP_Text>().text}, filler gone: {texts.GetComponent<LocalizeStringEventFiller>() == null}");

// Joins the dictionary's pairs, each printed as [key, value], so two set variables show as two
// bracketed pairs after the entry key.
static void Log(LocalizedString copy) => Debug.Log($"Helper: {copy.TableEntryReference.Key} {string.Join(", ", copy)}");
