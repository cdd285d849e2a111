// Replacement for the scripting library, which can't be had. It runs one request, an XML element
// that names a registered object, one of its [Scriptable] methods and the typed arguments, and
// answers with one XML element (the format is in the README):
//   <Call Object="Control" Method="SPIRead"><Arg Type="UInt64">20</Arg><Arg Type="Int32">8</Arg></Call>
//   <Result Status="OK" Type="Byte[]">3C</Result>      or      <Result Status="Error">message</Result>
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;

namespace ADI.Scripting
{
    public class XMLScriptManager
    {
        private ScriptConfig dConfig = new ScriptConfig();

        public XMLScriptManager(string name, string description, string version)
        {
        }

        public ScriptConfig Config
        {
            get { return dConfig; }
        }

        /// <summary>
        /// Runs one request and returns the answer, both one XML element on one line.
        /// </summary>
        public string Execute(string request)
        {
            XElement result;
            try
            {
                XElement call = XElement.Parse(request);
                string objName = (string)call.Attribute("Object");
                string methodName = (string)call.Attribute("Method");
                XElement[] args = call.Elements("Arg").ToArray();

                IScriptable obj = dConfig.FindObject(objName);
                if (obj == null)
                    throw new ArgumentException("No object named " + objName + ".");
                MethodInfo method = obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(
                    m => m.Name == methodName && m.GetParameters().Length == args.Length && m.IsDefined(typeof(ScriptableAttribute), true));
                if (method == null)
                    throw new ArgumentException(string.Format("{0} has no scriptable method {1} taking {2} arguments.", objName, methodName, args.Length));

                ParameterInfo[] pars = method.GetParameters();
                object[] values = new object[args.Length];
                for (int i = 0; i < args.Length; i++)
                    values[i] = _Parse((string)args[i].Attribute("Type"), args[i].Value, pars[i].ParameterType);

                object ret;
                try
                {
                    ret = method.Invoke(obj, values);
                }
                catch (TargetInvocationException e)
                {
                    throw e.InnerException;
                }

                result = new XElement("Result", new XAttribute("Status", "OK"));
                if (method.ReturnType == typeof(void))
                    result.Add(new XAttribute("Type", "Void"));
                else
                {
                    result.Add(new XAttribute("Type", method.ReturnType.Name));
                    result.Add(_Format(ret));
                }
            }
            catch (Exception e)
            {
                result = new XElement("Result", new XAttribute("Status", "Error"), e.Message);
            }
            return result.ToString(SaveOptions.DisableFormatting);
        }

        private static object _Parse(string type, string text, Type target)
        {
            object value;
            switch (type)
            {
                case "Byte[]":
                    byte[] bytes = new byte[text.Length / 2];
                    for (int i = 0; i < bytes.Length; i++)
                        bytes[i] = byte.Parse(text.Substring(2 * i, 2), NumberStyles.HexNumber);
                    value = bytes;
                    break;
                case "UInt64": value = ulong.Parse(text, CultureInfo.InvariantCulture); break;
                case "Int32": value = int.Parse(text, CultureInfo.InvariantCulture); break;
                case "Boolean": value = bool.Parse(text); break;
                case "String": value = text; break;
                default: throw new ArgumentException("Unknown argument type " + type + ".");
            }
            if (!target.IsInstanceOfType(value))
                value = Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            return value;
        }

        private static string _Format(object value)
        {
            byte[] bytes = value as byte[];
            if (bytes == null)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in bytes)
                sb.Append(b.ToString("X2"));
            return sb.ToString();
        }
    }
}
