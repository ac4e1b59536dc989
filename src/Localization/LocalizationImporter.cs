/*
 * Imports localization rows from a CSV file at a fixed project path, run from the component's
 * context menu. The file is cut into rows and fields by custom multi-character separators, and
 * each resulting entry goes to a table-specific handler. Any exception is logged and ends the
 * import.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Localization.Tables;
using System.Linq;

public class LocalizationImporter : MonoBehaviour
{
    private const string filePath = "./Assets/Localization/localization_raw.csv";

    [SerializeField] SharedTableData table;
    [SerializeField] LocalizationTable locaTable;
    [SerializeField] TableEntry locaEntry;

    [ContextMenu("Import CSV")]
    private void MigrateCsvToLocalizationTable() {
        try {
            Debug.Log("Importing...");
            using var reader = new StreamReader(filePath);
            var csvLocalizationEntries = GetEntriesFromCsvFile(reader);
            foreach(var entry in csvLocalizationEntries) {
                AddEntryToLocales(entry);
            }
            Debug.Log("...Import completed!");
        } catch(Exception e) {
            Debug.LogError("The file could not be read:");
            Debug.LogError(e.Message);
        }
    }

    class LocalizationTableEntry {
        public string table;
        public string key;
        public string en;
        public string de;
        public string fr;
        public string it;
        public string es;
        public string pt;
    }
    private string[] entrySplitter = { ",^^^" };
    private string[] contentSplitter = { ",|||," };

    private List<LocalizationTableEntry> GetEntriesFromCsvFile(StreamReader reader) {
        var csvContent = reader.ReadToEnd();
        var rawEntryStrings = csvContent.Split(entrySplitter, StringSplitOptions.None);
        var locaEntries = new List<LocalizationTableEntry>();
        Debug.Log($"Generating entries from {rawEntryStrings.Length} table rows...");
        // Skips the segment before the first row marker and the one after the last; for
        // "h,^^^a,^^^b,^^^" the split gives four parts, and only "a" and "b" are parsed.
        for(int i = 1; i < rawEntryStrings.Length-1; i++) {
            // Removes leading whitespace, such as a line break left in front of the row.
            var rawEntry = rawEntryStrings[i].TrimStart();
            locaEntries.Add(GetEntryFromString(rawEntry));
        }
        return locaEntries;
    }
    private LocalizationTableEntry GetEntryFromString(string rawEntry) {
        Debug.Log("Generating entry from " + rawEntry + "...");
        var rawContent = rawEntry.Split(contentSplitter, StringSplitOptions.None);
        // Index 0 of the first field is the key and index 2 the table name; fewer parts, or fewer
        // than seven content fields, throw and end the import.
        var rawKeyAndTable = rawContent[0].Split(new string[] { "," }, StringSplitOptions.None);
        var entry = new LocalizationTableEntry {
            key = rawKeyAndTable[0],
            table = rawKeyAndTable[2],
            en = rawContent[1],
            de = rawContent[2],
            fr = rawContent[3],
            it = rawContent[4],
            es = rawContent[5],
            pt = rawContent[6]
        };
        return entry;
    }
    private void AddEntryToLocales(LocalizationTableEntry entry) {
        Debug.Log($"{entry.key} ({entry.table}):\nEN: {entry.en}\nDE: {entry.de}");

        // Only Agents rows are looked up in the shared table data; rows of other tables are only
        // logged.
        switch(entry.table) {
            case "Agents":
                print("666" + table.GetEntry(entry.key));
                long key = this.table.GetId(entry.key);
                break;
        }
    }
}
