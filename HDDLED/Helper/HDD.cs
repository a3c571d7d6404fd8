/*
 * Holds the identity and health of one disk together with a table of SMART attributes keyed by
 * attribute ID. The property initializer runs for each new HDD, so every instance gets its own
 * dictionary and its own SmartHDD objects, each starting with only a display name and zero
 * readings. Readings for an ID are stored by writing into the matching entry, after which that
 * entry's HasData turns true.
 */
namespace HDDLED
{
    using System.Collections.Generic;

    /// <summary>
    /// Plain data holder with no methods; only IsOK and Attributes have defaults.
    /// </summary>
    public class HDD
    {
        /// <summary>
        /// Integer with no default, so it reads 0 until assigned.
        /// </summary>
        public int Index { get; set; }

        /// <summary>
        /// This and the other string properties have no default and stay null until assigned, so
        /// code that displays them must tolerate null.
        /// </summary>
        public string DeviceId { get; set; }

        public string InstanceName { get; set; }

        /// <summary>
        /// Starts true, so a disk counts as healthy until something sets it false; SmartHDD.IsOK,
        /// by contrast, starts false.
        /// </summary>
        public bool IsOK { get; set; } = true;

        public string Model { get; set; }

        public string Type { get; set; }

        public string Serial { get; set; }

        /// <summary>
        /// Keys are SMART attribute IDs, and only the listed IDs exist. IDs 14 to 21, 23 to 169 and
        /// the other gaps have no entry, so the indexer throws KeyNotFoundException for them; use
        /// TryGetValue or ContainsKey for IDs that come from a drive. Key 0 is labelled Invalid.
        /// Where one ID means different things for different vendors, the name joins the meanings
        /// with a slash, as at 190 or 233. A name can also appear under more than one ID, as
        /// G-sense error rate does at 191 and 221, so a name does not identify a single entry. The
        /// setter is public, so assigning a new dictionary discards all these names.
        /// </summary>
        public Dictionary<int, SmartHDD> Attributes { get; set; } = new Dictionary<int, SmartHDD>()
        {
            { 0,new SmartHDD("Invalid") },
            { 1, new SmartHDD("Read Error Rate") },
            { 2, new SmartHDD("Throughput Performance") },
            {3, new SmartHDD("Spin-Up Time") },
            {4, new SmartHDD("Start/Stop Count") },
            {5, new SmartHDD("Reallocated Sectors Count") },
            {6, new SmartHDD("Read Channel Margin") },
            {7, new SmartHDD("Seek error rate") },
            {8, new SmartHDD("Seek time performance") },
            {9, new SmartHDD("Power-on hours count") },
            {10, new SmartHDD("Spinup retry count") },
            {11, new SmartHDD("Calibration retry count") },
            {12, new SmartHDD("Power cycle count") },
            {13, new SmartHDD("Soft read error rate") },
            {22, new SmartHDD("Current Helium Level (HGST He8 only!)") },
            {170, new SmartHDD("Available Reserved Space (Intel SSD)") },
            {171, new SmartHDD("Program Fail Count (Kingston SSD)") },
            {172, new SmartHDD("Erase Fail Count (Kingston SSD)") },
            {173, new SmartHDD("Wear Leveling Count (SSD)") },
            {174, new SmartHDD("Unexpected power loss count (SSD)") },
            {175, new SmartHDD("Power Loss Protection Failure") },
            {176, new SmartHDD("Erase Fail Count (chip)") },
            {177, new SmartHDD("Wear Range Delta (SSD)") },
            {179, new SmartHDD("Used Reserved Block Count (Samsung)") },
            {180, new SmartHDD("Unused Reserved Block Count (HP)") },
            {181, new SmartHDD("Program Fail Count Total / Non-4K Aligned Access Count") },
            {182, new SmartHDD("Erase Fail Count (Samsung)") },
            {183, new SmartHDD("SATA Downshift Error Count / Runtime Bad Block (Western Digital, Samsung or Seagate)") },
            {184, new SmartHDD("End-to-End error / IOEDC (HP)") },
            {185, new SmartHDD("Head Stability (Western Digital)") },
            {186, new SmartHDD("Induced Op-Vibration Detection (Western Digital)") },
            {187, new SmartHDD("Reported Uncorrectable Errors (Hardware ECC)") },
            {188, new SmartHDD("Command Timeout") },
            {189, new SmartHDD("High Fly Writes (Seagate, Western Digital)") },
            {190, new SmartHDD("Airflow Temperature (WDC) / Airflow Temperature Celsius (HP) / Temperature diff. from 100") },
            {191, new SmartHDD("G-sense error rate") },
            {192, new SmartHDD("Power-off retract count / Emergency Retract Cycle Count (Fujitsu) / Unsafe Shutdown Count") },
            {193, new SmartHDD("Load Cycle Count / Load/Unload cycle count (Fujitsu)") },
            {194, new SmartHDD("HDD temperature") },
            {195, new SmartHDD("Hardware ECC recovered") },
            {196, new SmartHDD("Reallocation count") },
            {197, new SmartHDD("Current pending sector count") },
            {198, new SmartHDD("Offline scan uncorrectable count") },
            {199, new SmartHDD("UDMA CRC error rate") },
            {200, new SmartHDD("Multi-Zone Error Rate / Write error rate (Fujitsu)") },
            {201, new SmartHDD("Soft read error rate / TA Counter Detected") },
            {202, new SmartHDD("Data Address Mark errors / TA Counter Increased") },
            {203, new SmartHDD("Run out cancel") },
            {204, new SmartHDD("Soft ECC correction") },
            {205, new SmartHDD("Thermal asperity rate (TAR)") },
            {206, new SmartHDD("Flying height") },
            {207, new SmartHDD("Spin high current") },
            {208, new SmartHDD("Spin buzz") },
            {209, new SmartHDD("Offline seek performance") },
            {210, new SmartHDD("Vibration During Write (Maxtor)") },
            {211, new SmartHDD("Vibration During Write") },
            {212, new SmartHDD("Shock During Write") },
            {220, new SmartHDD("Disk shift") },
            {221, new SmartHDD("G-sense error rate") },
            {222, new SmartHDD("Loaded hours") },
            {223, new SmartHDD("Load/unload retry count") },
            {224, new SmartHDD("Load friction") },
            {225, new SmartHDD("Load/Unload cycle count") },
            {226, new SmartHDD("Load-in time") },
            {227, new SmartHDD("Torque amplification count") },
            {228, new SmartHDD("Power-off retract cycle") },
            {230, new SmartHDD("GMR head amplitude / Drive Life Protection Status") },
            {231, new SmartHDD("Temperature (HDD) / Life Left (SSD)") },
            {232, new SmartHDD("Endurance Remaining (HDD) / Available Reserved Space (Intel SSD)") },
            {233, new SmartHDD("Power-On Hours (HDD) / Media Wearout Indicator (Intel SSD)") },
            {234, new SmartHDD("Average erase count AND Maximum Erase Count") },
            {235, new SmartHDD("Good Block Count AND System (Free) Block Count") },
            {240, new SmartHDD("Head Flying Hours / Transfer Error Rate (Fujitsu)") },
            {241, new SmartHDD("Total LBAs Written") },
            {242, new SmartHDD("Total LBAs Read") },
            {243, new SmartHDD("Total LBAs Written Expanded") },
            {244, new SmartHDD("Total LBAs Read Expanded") },
            {249, new SmartHDD("NAND Writes (1GiB)") },
            {250, new SmartHDD("Read Error Retry Rate") },
            {251, new SmartHDD("Minimum Spares Remaining") },
            {252, new SmartHDD("Newly Added Bad Flash Block") },
            {254, new SmartHDD("Free Fall Protection") }
        };
    }
}
