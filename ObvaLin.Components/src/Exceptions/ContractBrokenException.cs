/*
 * Exception for a detected constraint violation; the description is formatted into a fixed message
 * using the current culture, and the protected constructor supports serialization.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;

namespace ObvaLin.Components.Exceptions {
    [Serializable]
    public class ContractBrokenException : ApplicationException {
        public ContractBrokenException(string description)
            : base(string.Format(CultureInfo.CurrentCulture, "检测到违反了约束：{0}。", description)) { }

        public ContractBrokenException()
            : base() { }

        protected ContractBrokenException(SerializationInfo sinfo, StreamingContext scontext)
            : base(sinfo, scontext) {
        }
    }
}
