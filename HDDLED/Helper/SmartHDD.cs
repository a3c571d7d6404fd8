/*
 * Holds one SMART attribute's name, its four readings and a health flag.
 */
namespace HDDLED
{
    public class SmartHDD
    {
        public bool HasData
        {
            get
            {
                // An entry counts as empty only when all four numbers are zero, as with an entry
                // made by the name-only constructor and never filled. Any one nonzero field, such
                // as Data = 5, makes HasData true.
                if (Current == 0 && Worst == 0 && Threshold == 0 && Data == 0)
                {
                    return false;
                }

                return true;
            }
        }

        public string Attribute { get; set; }

        public int Current { get; set; }

        public int Worst { get; set; }

        public int Threshold { get; set; }

        public int Data { get; set; }

        public bool IsOK { get; set; }

        public SmartHDD()
        {
        }

        public SmartHDD(string attributeName)
        {
            this.Attribute = attributeName;
        }
    }
}
