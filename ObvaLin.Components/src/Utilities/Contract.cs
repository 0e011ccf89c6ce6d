using ObvaLin.Components.Exceptions;

namespace ObvaLin.Components.Utilities
{
    /// <summary>
    /// 提供简单的契约验证。
    /// </summary>
    public class Contract
    {
        /// <summary>
        /// 检查传入的断言。若 <paramref name="value"/> 为 false，不
        /// 符合契约，将引发 <see cref="ContractBrokenException"/> 异常。
        /// </summary>
        public static void Assert(string description, bool value)
        {
            // Throws on false only; a true value returns with no effect.
            if (!value)
            {
                throw new ContractBrokenException(description);
            }
        }
    }
}
