/*
 * Parses the command-line arguments once into a single shared instance that the rest of the
 * program reads through read-only properties. Initialize must run before Instance is read. No
 * arguments shows the form, and a lone "-min" shows it minimized. A lone existing file runs in the
 * background, and "-o" followed by an existing file shows the form with that file.
 */
using System;
using System.Globalization;
using System.IO;

namespace ObvaLin.Client
{
    /// <summary>
    /// 应用程序启动参数
    /// </summary>
    /// <remarks>
    /// 参数可以有以下几种形式
    /// 1. 什么都不指定
    /// 2. -min 直接启动并最小化(托盘图标)
    /// 3. 录像文件 启动并解析录像文件
    /// 4. -o 录像文件 启动并解析录像文件
    /// </remarks>
    class AppParameters
    {
        /// <summary>
        /// Assigned only by Initialize, so any read of Instance before that returns null.
        /// </summary>
        private static AppParameters instance;

        private bool showForm;
        private bool minimized;
        private string fileName;
        private bool background;

        public static AppParameters Instance
        {
            get { return AppParameters.instance; }
        }

        public static void Initialize(string[] args)
        {
            instance = new AppParameters();
            // Only the empty case is handled here; Parse covers one and two arguments, and three
            // or more leave every flag false and FileName null.
            if (args.Length == 0)
                instance.showForm = true;
            else
                Parse(args);
        }

        static void Parse(string[] args)
        {
            string arg1, option;
            if (args.Length == 1)
            {
                arg1 = args[0];
                if (string.Equals(arg1, "-min", StringComparison.OrdinalIgnoreCase))
                {
                    instance.showForm = true;
                    instance.minimized = true;
                }
                else
                {
                    // A lone argument other than "-min" is treated as a file path; a missing file
                    // throws after the instance was created but before any flag is set.
                    if (File.Exists(arg1))
                    {
                        instance.fileName = arg1;
                        instance.background = true;
                    }
                    else
                    {
                        throw new Exceptions.CommandLineParameterException(
                            string.Format(CultureInfo.CurrentCulture, "指定的文件{0}不存在.", arg1));
                    }
                }
            }
            else if (args.Length == 2)
            {
                option = args[0];
                // A pair whose first item is not "-o" sets nothing, so all flags stay false.
                if (string.Equals(option, "-o", StringComparison.OrdinalIgnoreCase))
                {
                    instance.showForm = true;
                    instance.fileName = args[1];
                    if (!File.Exists(instance.fileName))
                        throw new Exceptions.CommandLineParameterException(
                            string.Format(CultureInfo.CurrentCulture, "指定的文件{0}不存在.", instance.fileName));
                }
            }
        }

        public bool ShowForm
        {
            get { return showForm; }
        }

        public bool Minimized
        {
            get { return minimized; }
        }

        public bool Background
        {
            get { return background; }
        }

        public string FileName
        {
            get { return fileName; }
        }


    }
}
