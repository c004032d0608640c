/*
 * Builds a fixed Russian text table, keyed by identifier strings, once in the constructor and
 * exposes it through the overridden D property of Localization_Main. The constructor fills a local
 * Dictionary with 260 key/text pairs and stores it in the private field val. D then hands back
 * that same dictionary on every read. There is no other state, so the table is complete as soon as
 * construction returns. Keys are matched exactly and case-sensitively by the default string
 * comparer, so "main_yes" and "Main_Yes" would be different entries.
 */
using System.Collections.Generic;
using UnityEngine;


namespace Locals
{
    /// <summary>
    /// Derives from Localization_Main and supplies only the D table; any lookup, language selection
    /// or fallback is done outside this class.
    /// </summary>
    public class Localization_russian4 : Localization_Main
    {
        /// <summary>
        /// Fills the table in one pass. Every entry goes through Dictionary.Add, so a repeated key
        /// throws ArgumentException here and the object is never built. Each new key must therefore
        /// be unique across the whole list below, while texts may repeat.
        /// </summary>
        public Localization_russian4()
        {
            // Built as a local first and published to val only at the end, so D never exposes a
            // half-filled table from this constructor.
            Dictionary<string, string> DD = new Dictionary<string, string>();
            // Yes/no answer texts: "Да" is yes and "Нет" is no.
            DD.Add("main_yes", "Да");
            DD.Add("main_no", "Нет");
            // "Новая игра" reads as "New game".
            DD.Add("main_newGame", "Новая игра");
            // Volume settings group: the general label, then separate keys for background music
            // ("Фоновая музыка") and effects ("Эффекты").
            DD.Add("settings_volume", "Громкость");
            DD.Add("settings_volume_background", "Фоновая музыка");
            DD.Add("settings_volume_effects", "Эффекты");
            // Three distinct keys share the identical text "Уведомления" (notifications). This is
            // allowed because only keys must differ, so D["settings_notifications2"] and
            // D["settings_notifications3"] return the same string as D["settings_notifications"].
            DD.Add("settings_notifications", "Уведомления");
            DD.Add("settings_notifications2", "Уведомления");
            DD.Add("settings_notifications3", "Уведомления");

            // Keys a1 through a251 run in unbroken numeric order, and each maps to "Уведомления".
            // For example, D["a1"] and D["a251"] both return that text, while "a0" and "a252" are
            // absent. The number is part of the key string and is never parsed, so "a01" is also
            // absent even though it names the same number as "a1".
            DD.Add("a1", "Уведомления");
            DD.Add("a2", "Уведомления");
            DD.Add("a3", "Уведомления");
            DD.Add("a4", "Уведомления");
            DD.Add("a5", "Уведомления");
            DD.Add("a6", "Уведомления");
            DD.Add("a7", "Уведомления");
            DD.Add("a8", "Уведомления");
            DD.Add("a9", "Уведомления");
            DD.Add("a10", "Уведомления");
            DD.Add("a11", "Уведомления");
            DD.Add("a12", "Уведомления");
            DD.Add("a13", "Уведомления");
            DD.Add("a14", "Уведомления");
            DD.Add("a15", "Уведомления");
            DD.Add("a16", "Уведомления");
            DD.Add("a17", "Уведомления");
            DD.Add("a18", "Уведомления");
            DD.Add("a19", "Уведомления");
            DD.Add("a20", "Уведомления");
            DD.Add("a21", "Уведомления");
            DD.Add("a22", "Уведомления");
            DD.Add("a23", "Уведомления");
            DD.Add("a24", "Уведомления");
            DD.Add("a25", "Уведомления");
            DD.Add("a26", "Уведомления");
            DD.Add("a27", "Уведомления");
            DD.Add("a28", "Уведомления");
            DD.Add("a29", "Уведомления");
            DD.Add("a30", "Уведомления");
            DD.Add("a31", "Уведомления");
            DD.Add("a32", "Уведомления");
            DD.Add("a33", "Уведомления");
            DD.Add("a34", "Уведомления");
            DD.Add("a35", "Уведомления");
            DD.Add("a36", "Уведомления");
            DD.Add("a37", "Уведомления");
            DD.Add("a38", "Уведомления");
            DD.Add("a39", "Уведомления");
            DD.Add("a40", "Уведомления");
            DD.Add("a41", "Уведомления");
            DD.Add("a42", "Уведомления");
            DD.Add("a43", "Уведомления");
            DD.Add("a44", "Уведомления");
            DD.Add("a45", "Уведомления");
            DD.Add("a46", "Уведомления");
            DD.Add("a47", "Уведомления");
            DD.Add("a48", "Уведомления");
            DD.Add("a49", "Уведомления");
            DD.Add("a50", "Уведомления");
            DD.Add("a51", "Уведомления");
            DD.Add("a52", "Уведомления");
            DD.Add("a53", "Уведомления");
            DD.Add("a54", "Уведомления");
            DD.Add("a55", "Уведомления");
            DD.Add("a56", "Уведомления");
            DD.Add("a57", "Уведомления");
            DD.Add("a58", "Уведомления");
            DD.Add("a59", "Уведомления");
            DD.Add("a60", "Уведомления");
            DD.Add("a61", "Уведомления");
            DD.Add("a62", "Уведомления");
            DD.Add("a63", "Уведомления");
            DD.Add("a64", "Уведомления");
            DD.Add("a65", "Уведомления");
            DD.Add("a66", "Уведомления");
            DD.Add("a67", "Уведомления");
            DD.Add("a68", "Уведомления");
            DD.Add("a69", "Уведомления");
            DD.Add("a70", "Уведомления");
            DD.Add("a71", "Уведомления");
            DD.Add("a72", "Уведомления");
            DD.Add("a73", "Уведомления");
            DD.Add("a74", "Уведомления");
            DD.Add("a75", "Уведомления");
            DD.Add("a76", "Уведомления");
            DD.Add("a77", "Уведомления");
            DD.Add("a78", "Уведомления");
            DD.Add("a79", "Уведомления");
            DD.Add("a80", "Уведомления");
            DD.Add("a81", "Уведомления");
            DD.Add("a82", "Уведомления");
            DD.Add("a83", "Уведомления");
            DD.Add("a84", "Уведомления");
            DD.Add("a85", "Уведомления");
            DD.Add("a86", "Уведомления");
            DD.Add("a87", "Уведомления");
            DD.Add("a88", "Уведомления");
            DD.Add("a89", "Уведомления");
            DD.Add("a90", "Уведомления");
            DD.Add("a91", "Уведомления");
            DD.Add("a92", "Уведомления");
            DD.Add("a93", "Уведомления");
            DD.Add("a94", "Уведомления");
            DD.Add("a95", "Уведомления");
            DD.Add("a96", "Уведомления");
            DD.Add("a97", "Уведомления");
            DD.Add("a98", "Уведомления");
            DD.Add("a99", "Уведомления");
            DD.Add("a100", "Уведомления");
            DD.Add("a101", "Уведомления");
            DD.Add("a102", "Уведомления");
            DD.Add("a103", "Уведомления");
            DD.Add("a104", "Уведомления");
            DD.Add("a105", "Уведомления");
            DD.Add("a106", "Уведомления");
            DD.Add("a107", "Уведомления");
            DD.Add("a108", "Уведомления");
            DD.Add("a109", "Уведомления");
            DD.Add("a110", "Уведомления");
            DD.Add("a111", "Уведомления");
            DD.Add("a112", "Уведомления");
            DD.Add("a113", "Уведомления");
            DD.Add("a114", "Уведомления");
            DD.Add("a115", "Уведомления");
            DD.Add("a116", "Уведомления");
            DD.Add("a117", "Уведомления");
            DD.Add("a118", "Уведомления");
            DD.Add("a119", "Уведомления");
            DD.Add("a120", "Уведомления");
            DD.Add("a121", "Уведомления");
            DD.Add("a122", "Уведомления");
            DD.Add("a123", "Уведомления");
            DD.Add("a124", "Уведомления");
            DD.Add("a125", "Уведомления");
            DD.Add("a126", "Уведомления");
            DD.Add("a127", "Уведомления");
            DD.Add("a128", "Уведомления");
            DD.Add("a129", "Уведомления");
            DD.Add("a130", "Уведомления");
            DD.Add("a131", "Уведомления");
            DD.Add("a132", "Уведомления");
            DD.Add("a133", "Уведомления");
            DD.Add("a134", "Уведомления");
            DD.Add("a135", "Уведомления");
            DD.Add("a136", "Уведомления");
            DD.Add("a137", "Уведомления");
            DD.Add("a138", "Уведомления");
            DD.Add("a139", "Уведомления");
            DD.Add("a140", "Уведомления");
            DD.Add("a141", "Уведомления");
            DD.Add("a142", "Уведомления");
            DD.Add("a143", "Уведомления");
            DD.Add("a144", "Уведомления");
            DD.Add("a145", "Уведомления");
            DD.Add("a146", "Уведомления");
            DD.Add("a147", "Уведомления");
            DD.Add("a148", "Уведомления");
            DD.Add("a149", "Уведомления");
            DD.Add("a150", "Уведомления");
            DD.Add("a151", "Уведомления");
            DD.Add("a152", "Уведомления");
            DD.Add("a153", "Уведомления");
            DD.Add("a154", "Уведомления");
            DD.Add("a155", "Уведомления");
            DD.Add("a156", "Уведомления");
            DD.Add("a157", "Уведомления");
            DD.Add("a158", "Уведомления");
            DD.Add("a159", "Уведомления");
            DD.Add("a160", "Уведомления");
            DD.Add("a161", "Уведомления");
            DD.Add("a162", "Уведомления");
            DD.Add("a163", "Уведомления");
            DD.Add("a164", "Уведомления");
            DD.Add("a165", "Уведомления");
            DD.Add("a166", "Уведомления");
            DD.Add("a167", "Уведомления");
            DD.Add("a168", "Уведомления");
            DD.Add("a169", "Уведомления");
            DD.Add("a170", "Уведомления");
            DD.Add("a171", "Уведомления");
            DD.Add("a172", "Уведомления");
            DD.Add("a173", "Уведомления");
            DD.Add("a174", "Уведомления");
            DD.Add("a175", "Уведомления");
            DD.Add("a176", "Уведомления");
            DD.Add("a177", "Уведомления");
            DD.Add("a178", "Уведомления");
            DD.Add("a179", "Уведомления");
            DD.Add("a180", "Уведомления");
            DD.Add("a181", "Уведомления");
            DD.Add("a182", "Уведомления");
            DD.Add("a183", "Уведомления");
            DD.Add("a184", "Уведомления");
            DD.Add("a185", "Уведомления");
            DD.Add("a186", "Уведомления");
            DD.Add("a187", "Уведомления");
            DD.Add("a188", "Уведомления");
            DD.Add("a189", "Уведомления");
            DD.Add("a190", "Уведомления");
            DD.Add("a191", "Уведомления");
            DD.Add("a192", "Уведомления");
            DD.Add("a193", "Уведомления");
            DD.Add("a194", "Уведомления");
            DD.Add("a195", "Уведомления");
            DD.Add("a196", "Уведомления");
            DD.Add("a197", "Уведомления");
            DD.Add("a198", "Уведомления");
            DD.Add("a199", "Уведомления");
            DD.Add("a200", "Уведомления");
            DD.Add("a201", "Уведомления");
            DD.Add("a202", "Уведомления");
            DD.Add("a203", "Уведомления");
            DD.Add("a204", "Уведомления");
            DD.Add("a205", "Уведомления");
            DD.Add("a206", "Уведомления");
            DD.Add("a207", "Уведомления");
            DD.Add("a208", "Уведомления");
            DD.Add("a209", "Уведомления");
            DD.Add("a210", "Уведомления");
            DD.Add("a211", "Уведомления");
            DD.Add("a212", "Уведомления");
            DD.Add("a213", "Уведомления");
            DD.Add("a214", "Уведомления");
            DD.Add("a215", "Уведомления");
            DD.Add("a216", "Уведомления");
            DD.Add("a217", "Уведомления");
            DD.Add("a218", "Уведомления");
            DD.Add("a219", "Уведомления");
            DD.Add("a220", "Уведомления");
            DD.Add("a221", "Уведомления");
            DD.Add("a222", "Уведомления");
            DD.Add("a223", "Уведомления");
            DD.Add("a224", "Уведомления");
            DD.Add("a225", "Уведомления");
            DD.Add("a226", "Уведомления");
            DD.Add("a227", "Уведомления");
            DD.Add("a228", "Уведомления");
            DD.Add("a229", "Уведомления");
            DD.Add("a230", "Уведомления");
            DD.Add("a231", "Уведомления");
            DD.Add("a232", "Уведомления");
            DD.Add("a233", "Уведомления");
            DD.Add("a234", "Уведомления");
            DD.Add("a235", "Уведомления");
            DD.Add("a236", "Уведомления");
            DD.Add("a237", "Уведомления");
            DD.Add("a238", "Уведомления");
            DD.Add("a239", "Уведомления");
            DD.Add("a240", "Уведомления");
            DD.Add("a241", "Уведомления");
            DD.Add("a242", "Уведомления");
            DD.Add("a243", "Уведомления");
            DD.Add("a244", "Уведомления");
            DD.Add("a245", "Уведомления");
            DD.Add("a246", "Уведомления");
            DD.Add("a247", "Уведомления");
            DD.Add("a248", "Уведомления");
            DD.Add("a249", "Уведомления");
            DD.Add("a250", "Уведомления");
            // Last of the numbered run. A key added after it must not reuse any name from a1 to
            // a251, or the Add call for it would throw while the object is being built.
            DD.Add("a251", "Уведомления");

            // Hands the finished dictionary to the field behind D; DD goes out of scope after
            // this, so val is the only reference this object keeps.
            val = DD;
        }

        /// <summary>
        /// Assigned only in the constructor and never reassigned in this class, so it holds the
        /// same 260-entry table for the whole lifetime of the instance.
        /// </summary>
        Dictionary<string, string> val;
        /// <summary>
        /// Returns the stored dictionary itself rather than a copy. A caller that adds, removes or
        /// changes entries through D therefore alters the table that every later reader of this
        /// instance sees. Reading with the indexer for a key not listed above throws
        /// KeyNotFoundException, while TryGetValue returns false and leaves the out value null.
        /// </summary>
        public override Dictionary<string, string> D {  get { return val; } }
    }
}
