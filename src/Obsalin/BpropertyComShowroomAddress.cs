/*
 * Holds a showroom's address as eight string properties over private fields. Every setter stores
 * its value as given, so blanks, nulls and unparsed coordinates pass through untouched.
 */
using System.Diagnostics;

namespace Obsalin
{
    public class BpropertyComShowroomAddress
    {
        /// <summary>
        /// Like every field here, this is hidden from the debugger, so only the properties show
        /// when you inspect an instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string pincodeValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string firstAddressLine;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string secondAddressLine;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string localityValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string cityValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string stateValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string latitudeValue;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string longitudeValue;

        /// <summary>
        /// Only this property is capitalised. Newtonsoft.Json matches property names
        /// case-insensitively when reading, but writes each name exactly as it is spelled.
        /// </summary>
        public string Pincode
        {
            get => pincodeValue;
            set => pincodeValue = value;
        }

        public string addressLine1
        {
            get => firstAddressLine;
            set => firstAddressLine = value;
        }

        public string addressLine2
        {
            get => secondAddressLine;
            set => secondAddressLine = value;
        }

        public string locality
        {
            get => localityValue;
            set => localityValue = value;
        }

        public string city
        {
            get => cityValue;
            set => cityValue = value;
        }

        public string state
        {
            get => stateValue;
            set => stateValue = value;
        }

        /// <summary>
        /// Coordinates stay as text, so nothing here parses them or checks their range, and callers
        /// must convert them themselves.
        /// </summary>
        public string latitude
        {
            get => latitudeValue;
            set => latitudeValue = value;
        }

        public string longitude
        {
            get => longitudeValue;
            set => longitudeValue = value;
        }

        /// <summary>
        /// The public parameterless constructor lets serializers and mappers create an instance
        /// before filling it; all fields start null.
        /// </summary>
        public BpropertyComShowroomAddress() { }
    }
}
