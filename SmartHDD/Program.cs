/*
 * Reads drive information from WMI and prints a colour-boxed SMART report for each physical disk.
 * The list of drives is built first from Win32_DiskDrive. Three more passes then fill each drive
 * in place: serial numbers from Win32_PhysicalMedia, then from the root\wmi namespace the
 * failure-prediction flag, the SMART attribute values and their thresholds. Those later passes
 * only update drives already in the list, so the first query must run first. Once every pass has
 * finished, the shared list is printed as one table per drive.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using HDDLED;

namespace SmartHDD
{
    public static class Program
    {
        /// <summary>
        /// Pads the text to one less than the window width so the background colour fills the whole
        /// row. When output is redirected there is no window to fill, so the text is written as is.
        /// Colours are reset afterwards so later writes are not tinted.
        /// </summary>
        private static void WriteFullLine(string value = "", ConsoleColor backgroundColor = ConsoleColor.DarkRed, ConsoleColor foregroundColor = ConsoleColor.White)
        {
            Console.BackgroundColor = backgroundColor;
            Console.ForegroundColor = foregroundColor;
            Console.WriteLine(Console.IsOutputRedirected ? value : value.PadRight(Console.WindowWidth - 1));
            Console.ResetColor();
        }

        /// <summary>
        /// Writes without a newline, so one table row can be built from cells in different colours.
        /// </summary>
        private static void WritePartial(string value = "", ConsoleColor backgroundColor = ConsoleColor.DarkRed, ConsoleColor foregroundColor = ConsoleColor.White)
        {
            Console.BackgroundColor = backgroundColor;
            Console.ForegroundColor = foregroundColor;
            Console.Write(value);
            Console.ResetColor();
        }

        /// <summary>
        /// Keeps the result at most maxChars long: longer strings are cut to maxChars - 3
        /// characters plus "...". For example, "abcdefghij".Truncate(9) gives "abcdef...", which is
        /// 9 characters.
        /// </summary>
        public static string Truncate(this string value, int maxChars)
        {
            return value.Length > maxChars ? value.Substring(0, maxChars - 3) + "..." : value;
        }

        public static void Main()
        {
            Console.Title = "Atlas Smart Hard Drive";
            // The width is capped at the largest window the screen allows. A width of 157 leaves
            // 156 usable columns after WriteFullLine's minus one, which matches the 155-character
            // padded rows plus their closing bar.
            if (!Console.IsOutputRedirected)
                Console.SetWindowSize(Math.Min(157, Console.LargestWindowWidth), Math.Min(60, Console.LargestWindowHeight));

            try
            {
                // Shared by all the passes below; each pass looks drives up in this list and
                // changes them in place.
                var drives = new List<HDD>();
                var diskDriveSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                
                foreach (ManagementObject mo in diskDriveSearcher.Get())
                {
                    var drive = new HDD
                    {
                        Model = mo["Model"].ToString().Trim(),
                        Type = mo["InterfaceType"].ToString().Trim(),
                        DeviceId = mo["DeviceID"].ToString().Trim(),
                        InstanceName = mo["PNPDeviceID"].ToString().Trim()
                    };

                    drives.Add(drive);
                }
                
                var physicalMediaSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                
                foreach (ManagementObject mo in physicalMediaSearcher.Get())
                {
                    string tag = mo["Tag"].ToString().Trim();
                    // Media are matched to drives by comparing Tag with DeviceID, ignoring case.
                    // Media with no matching drive are skipped, and a null serial is shown as
                    // "None".
                    var drive = drives.FirstOrDefault(d => d.DeviceId.Equals(tag, StringComparison.InvariantCultureIgnoreCase));

                    if (drive != null)
                        drive.Serial = mo["SerialNumber"] == null ? "None" : mo["SerialNumber"].ToString().Trim();
                }
                    
                var wmiSearcher = new ManagementObjectSearcher("Select * from Win32_DiskDrive");
                
                // The MSStorageDriver classes live in root\wmi. The query is replaced before Get
                // runs, so the same searcher is reused for all three SMART passes.
                wmiSearcher.Scope = new ManagementScope(@"\root\wmi");
                wmiSearcher.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictStatus");
                
                foreach (ManagementObject mo in wmiSearcher.Get())
                {
                    string instanceName = mo["InstanceName"].ToString().Trim();
                    // Matched by prefix: the storage instance name starts with the drive's PNP
                    // device ID. The first drive whose ID is a prefix wins.
                    var drive = drives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));

                    if (drive != null)
                        drive.IsOK = !(bool)mo.Properties["PredictFailure"].Value;
                }
                
                wmiSearcher.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictData");
                
                foreach (ManagementObject mo in wmiSearcher.Get())
                {
                    string instanceName = mo["InstanceName"].ToString().Trim();
                    var drive = drives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));

                    if (drive != null)
                    {
                        var vendorSpecific = (byte[])mo.Properties["VendorSpecific"].Value;

                        // Each slot is 12 bytes, starting 2 bytes into the buffer, with room for
                        // 30 slots. In slot j = 1, the id is byte 14, the flags byte 16, current
                        // 17, worst 18, and the 4-byte data value is bytes 19 to 22.
                        for (int j = 0; j < 30; j++)
                        {
                            // Any exception in one slot, such as a short buffer or a failed
                            // attribute lookup, is swallowed so the remaining slots are still
                            // read.
                            try
                            {
                                int id = vendorSpecific[j * 12 + 2];
                                // Only the lowest bit of the flags byte is read; when it is set,
                                // the attribute is marked as not OK.
                                bool failing = (vendorSpecific[j * 12 + 4] & 1) == 1;
                                int current = vendorSpecific[j * 12 + 5];
                                int worst = vendorSpecific[j * 12 + 6];
                                int data = BitConverter.ToInt32(vendorSpecific, j * 12 + 7);

                                // An id of 0 marks an empty slot, which is skipped.
                                if (id == 0)
                                    continue;

                                drive.Attributes[id].Current = current;
                                drive.Attributes[id].Worst = worst;
                                drive.Attributes[id].Data = data;
                                drive.Attributes[id].IsOK = !failing;
                            }
                            catch
                            { }
                        }
                    }
                }
                    
                wmiSearcher.Query = new ObjectQuery("Select * from MSStorageDriver_FailurePredictThresholds");
                
                foreach (ManagementObject mo in wmiSearcher.Get())
                {
                    string instanceName = mo["InstanceName"].ToString().Trim();
                    var drive = drives.FirstOrDefault(d => instanceName.StartsWith(d.InstanceName, StringComparison.InvariantCultureIgnoreCase));

                    if (drive != null)
                    {
                        var vendorSpecific = (byte[])mo.Properties["VendorSpecific"].Value;
                        
                        for (int j = 0; j < 30; j++)
                        {
                            try
                            {
                                int id = vendorSpecific[j * 12 + 2];
                                // The threshold table uses the same 12-byte slots with the id at
                                // byte 2, so each threshold joins the value read earlier by
                                // matching id.
                                int threshold = vendorSpecific[j * 12 + 3];
                                
                                if (id == 0)
                                    continue;

                                drive.Attributes[id].Threshold = threshold;
                            }
                            catch
                            { }
                        }
                    }
                }
                
                // The version shown in the banner is the file version of the running executable.
                string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location).FileVersion;

                WriteFullLine(@"┌──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────┐", ConsoleColor.DarkRed, ConsoleColor.White);
                WriteFullLine(@"│ Atlas Smart Hard Drive                                                                                                                 Version " + version + " │", ConsoleColor.DarkRed, ConsoleColor.White);
                WriteFullLine(@"└──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────┘", ConsoleColor.DarkRed, ConsoleColor.White);
                Console.WriteLine();
                
                foreach (var d in drives)
                {
                    WriteFullLine(@"┌──────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────────┐", ConsoleColor.DarkRed, ConsoleColor.White);
                    // The drive status fills the {0} placeholder as OK or BAD. The row is then
                    // left-aligned to 155 characters before the closing bar is added.
                    WriteFullLine(string.Format("{0, -155}", string.Format(@"│ DRIVE ({0}): " + d.Model + " (S/N: " + d.Serial + ") - " + d.Type, d.IsOK ? "OK" : "BAD")) + @"│", ConsoleColor.DarkRed, ConsoleColor.White);
                    WriteFullLine(@"├──────────────────────────────────────────────────────────────────────────────────────────────┬───────────┬───────────┬───────────┬──────────────┬────────┤", ConsoleColor.DarkRed, ConsoleColor.White);
                    WriteFullLine(@"│ ID                                                                                           │   Current │     Worst │ Threshold │         Data │ Status │", ConsoleColor.DarkRed, ConsoleColor.White);

                    // Rows alternate between black and dark red, starting with black.
                    bool shaded = false;
                    var backgroundColour = ConsoleColor.Black;

                    foreach (var a in d.Attributes)
                    {
                        // Only attributes that have data are printed. The shading only toggles
                        // after a printed row, so skipped attributes don't break the alternation.
                        if (a.Value.HasData)
                        {
                            WritePartial(@"│", ConsoleColor.DarkRed, ConsoleColor.White);
                            // Each cell is truncated before padding so an overlong value can't
                            // push the column borders out of line.
                            WritePartial(" " + string.Format("{0, -92}", a.Value.Attribute.Truncate(92)), backgroundColour, ConsoleColor.White);
                            WritePartial(@" │ ", backgroundColour, ConsoleColor.White);
                            WritePartial(string.Format("{0, 9}", a.Value.Current.ToString().Truncate(9)), backgroundColour, ConsoleColor.White);
                            WritePartial(@" │ ", backgroundColour, ConsoleColor.White);
                            WritePartial(string.Format("{0, 9}", a.Value.Worst.ToString().Truncate(9)), backgroundColour, ConsoleColor.White);
                            WritePartial(@" │ ", backgroundColour, ConsoleColor.White);
                            WritePartial(string.Format("{0, 9}", a.Value.Threshold.ToString().Truncate(9)), backgroundColour, ConsoleColor.White);
                            WritePartial(@" │ ", backgroundColour, ConsoleColor.White);
                            WritePartial(string.Format("{0, 12}", a.Value.Data.ToString().Truncate(12)), backgroundColour, ConsoleColor.White);
                            WritePartial(@" │ ", backgroundColour, ConsoleColor.White);
                            // The status column reads OK for a healthy attribute and is left blank
                            // for a failing one.
                            WritePartial(string.Format("{0, -7}", a.Value.IsOK ? "OK" : ""), backgroundColour, ConsoleColor.White);
                            // The closing bar and line break use the frame colour rather than the
                            // row shading.
                            WritePartial($"│{Environment.NewLine}", ConsoleColor.DarkRed, ConsoleColor.White);
                            
                            if (shaded)
                            {
                                backgroundColour = ConsoleColor.Black;
                                shaded = false;
                            }
                            else
                            {
                                backgroundColour = ConsoleColor.DarkRed;
                                shaded = true;
                            }
                        }
                    }

                    WriteFullLine(@"└──────────────────────────────────────────────────────────────────────────────────────────────┴───────────┴───────────┴───────────┴──────────────┴────────┘", ConsoleColor.DarkRed, ConsoleColor.White);
                    Console.WriteLine();
                }
                
                // Waits for Enter so the report stays on screen before the program exits.
                WritePartial(" Press enter to continue...", ConsoleColor.Black, ConsoleColor.White);
                Console.ReadLine();
            }
            catch (ManagementException e)
            {
                // Only WMI query failures are caught here. The message is shown and the program
                // waits for Enter so it can be read.
                Console.WriteLine("An error occurred while querying for WMI data: " + e.Message);
                Console.ReadLine();
            }
        }
    }
}
