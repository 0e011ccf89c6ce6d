/*
 * Discovers and starts controllers at startup by reflection over the running assembly. Each class
 * marked with ControllerAttribute that implements IObvaLinController is built through its
 * parameterless constructor, announced on the splash screen by its Name, and then has its public
 * parameterless Init invoked, in the order GetTypes returns them. If any type fails to load, the
 * loader errors are logged, flushed and shown to the user, and no controller is started.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using ObvaLin.Client.DAL;

namespace ObvaLin.Client.Controllers
{
    /// <summary>
    /// 控制器管理器
    /// </summary>
    static class ControllerManager
    {
        /// <summary>
        /// 初始化控制器
        /// </summary>
        public static void InitControllers()
        {
            Assembly self = Assembly.GetExecutingAssembly();
            Type controllerInterface = typeof(IObvaLinController);
            Type[] types = null;
            string errorMessage;
            try
            {
                types = self.GetTypes();
            }
            catch (ReflectionTypeLoadException ex)
            {
                errorMessage = GetExceptionString(ex);
                Logger.Instance.Error(errorMessage);
                Logger.Instance.Flush();
                errorMessage = "程序启动时发生了错误.请把ObvaLin目录下的log.txt文件发送到 developer@mail.example, 以便开发者分析错误原因.\r\n\r\n\r\n" + errorMessage;
                Alerter.Alert(errorMessage, AlertType.Exception);
                return;
            }

            foreach (Type candidateType in types)
            {
                // IsDefined with inherit false, together with Inherited = false on the attribute,
                // picks up only classes that carry the attribute themselves.
                if (candidateType.IsClass && candidateType.IsDefined(typeof(ControllerAttribute), false))
                {
                    // The interface is matched by its simple name.
                    Type implementedInterface = candidateType.GetInterface(controllerInterface.Name);
                    if (implementedInterface == null)
                        continue;
                    ConstructorInfo ctor = candidateType.GetConstructor(Type.EmptyTypes);
                    IObvaLinController controller = (IObvaLinController)ctor.Invoke(new object[0]);

                    SplashScreen.SetStatus(string.Format("正在加载 {0}...", controller.Name));

                    MethodInfo method = candidateType.GetMethod("Init", BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
                    method.Invoke(controller, new object[0]);
                }
            }
        }

        /// <summary>
        /// Flattens a ReflectionTypeLoadException by recursing into each loader exception and
        /// joining their messages, each preceded by a line break; any other exception yields just
        /// its Message, because appending to a null string gives the appended text alone.
        /// </summary>
        private static string GetExceptionString(Exception ex)
        {
            string errorMessage = null;
            if (ex is ReflectionTypeLoadException)
            {
                ReflectionTypeLoadException rex = (ReflectionTypeLoadException)ex;
                foreach (Exception e in rex.LoaderExceptions)
                {
                    errorMessage += "\r\n" + GetExceptionString(e);
                }
            }
            else
            {
                errorMessage += ex.Message;
            }
            return errorMessage;
        }
    }

    /// <summary>
    /// 控制器Attribute，使用此attribute标记的类会被自动初始化
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    class ControllerAttribute: Attribute
    {
    }
}
