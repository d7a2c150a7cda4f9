/*
 * Holds one decoded SMART attribute as filled in by Smart.getAttribute: the id with its hex and
 * enum-name forms, the status byte, current and worst values, the threshold, and two raw bytes.
 */
namespace Controller
{
    public class SmartAttribute
    {
        private byte id;
        private string hexId;
        private string name;
        private byte value;
        private byte rawValue1;
        private byte rawValue2;
        private byte threshold;
        private byte worst;
        private byte status;

        public SmartAttribute()
        {
        }

        public byte Id
        {
            get
            {
                return id;
            }
            set
            {
                this.id = value;
            }
        }

        public string HexId
        {
            get
            {
                return hexId;
            }
            set
            {
                this.hexId = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                this.name = value;
            }
        }

        public byte Value
        {
            get
            {
                // The field is read as this.value because, inside the setter, the bare name value
                // is the incoming parameter.
                return this.value;
            }
            set
            {
                this.value = value;
            }
        }

        public byte RawValue1
        {
            get
            {
                return rawValue1;
            }
            set
            {
                rawValue1 = value;
            }
        }
        public byte RawValue2
        {
            get
            {
                return rawValue2;
            }
            set
            {
                rawValue2 = value;
            }
        }

        /// <summary>
        /// Joins the two raw bytes as decimal numbers, so RawValue1 12 and RawValue2 0 give "12 -
        /// 0". It is computed on each read and has no setter.
        /// </summary>
        public string RawValue
        {
            get
            {
                byte v1 = this.RawValue1;
                string raw1 = v1.ToString();
                byte v2 = this.RawValue2;
                string raw2 = v2.ToString();
                
                    return raw1 + " - " + raw2 ;
            }
        }

        /// <summary>
        /// Stays 0 when getAttribute found no threshold record with a matching id.
        /// </summary>
        public byte Threshold
        {
            get
            {
                return threshold;
            }
            set
            {
                this.threshold = value;
            }
        }

        public byte Worst
        {
            get
            {
                return this.worst;
            }
            set
            {
                this.worst = value;
            }
        }

        public byte Status
        {
            get
            {
                return status;
            }
            set
            {
                this.status = value;
            }
        }
    }
}
