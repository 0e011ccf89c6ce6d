/*
 * Exception whose message says the configured war3.exe folder is missing or doesn't contain
 * war3.exe.
 */
#region Using Directives


#endregion

namespace ObvaLin.Client.Exceptions
{
    public class PathSettingException : ClientException
    {
        #region ctors

        public PathSettingException(string currentPath)
            : base(string.Format("当前设置的war3.exe目录{0}不存在,或在这个目录里找不到文件war3.exe",currentPath))
        {
        }
        #endregion
    }
}
