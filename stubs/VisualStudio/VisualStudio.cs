// Stand-in for Visual Studio, the host that can't run here: it hands the main window a DTE and
// one project item a file of the folder given as the project. Only the members that Find Unused
// Files calls do anything; they print what they did.
namespace VisualStudio {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.Remoting;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using SymeZo.FindUnusedFiles;
    
    
    public static class Program {
        
        [STAThread]
        public static void Main(string[] args) {
            var directory = Path.GetFullPath(args[0]);
            Application.Run(OpenMainWindow(new StubDTE(directory), directory));
        }
        
        /// <summary>
        /// Opens the main window in Visual Studio mode on the DTE's project items.
        /// </summary>
        public static MainForm OpenMainWindow(StubDTE dte, string directory) {
            var items = Array.CreateInstance(typeof(MainForm).Assembly.GetType("EnvDTE.ProjectItem"), dte.Items.Count);
            for (var index = 0; index < items.Length; index++) {
                items.SetValue(Automation.Wrap(dte.Items[index]), index);
            }
            var constructor = typeof(MainForm).GetConstructors().Single(candidate => candidate.GetParameters().Length == 3);
            return (MainForm)constructor.Invoke(new[] { Automation.Wrap(dte), items, directory });
        }
    }
    
    /// <summary>
    /// Hands an object to the program as any of the envdte interfaces it embeds (which no other
    /// assembly can name), as COM does: a call is answered by the object's member of that name.
    /// </summary>
    public class Automation : RealProxy, IRemotingTypeInfo {
        
        private readonly object target;
        
        private Automation(object target) : base(typeof(MarshalByRefObject)) {
            this.target = target;
        }
        
        public static object Wrap(object target) => new Automation(target).GetTransparentProxy();
        
        public string TypeName { get; set; }
        
        public bool CanCastTo(Type fromType, object o) => true;
        
        public override IMessage Invoke(IMessage message) {
            var call = (IMethodCallMessage)message;
            var result = target.GetType().GetMethod(call.MethodName).Invoke(target, call.Args);
            var type = ((MethodInfo)call.MethodBase).ReturnType;
            result = type.IsEnum ? Enum.ToObject(type, result) : type.IsInterface ? Wrap(result) : result;
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
    
    /// <summary>
    /// The automation root: the project's items, Find over them, and the windows.
    /// </summary>
    public class StubDTE {
        
        public StubDTE(string directory) {
            Items = Directory.GetFiles(directory, "*", SearchOption.AllDirectories).Select(file => new StubProjectItem(file)).ToList();
            Find = new StubFind(Items);
        }
        
        public List<StubProjectItem> Items { get; }
        
        public StubFind Find { get; }
        
        public StubDTE Windows => this;
        
        public StubWindow Item(object index) => new StubWindow(index.ToString());
    }
    
    /// <summary>
    /// Find All: runs FindWhat as a regular expression over the items' text and prints each hit.
    /// </summary>
    public class StubFind {
        
        private readonly List<StubProjectItem> items;
        
        public StubFind(List<StubProjectItem> items) {
            this.items = items;
        }
        
        public object Action { get; set; }
        public string FindWhat { get; set; }
        public bool MatchCase { get; set; }
        public bool MatchWholeWord { get; set; }
        public bool MatchInHiddenText { get; set; }
        public bool SearchSubfolders { get; set; }
        public object PatternSyntax { get; set; }
        public object Target { get; set; }
        public string FilesOfType { get; set; }
        public object ResultsLocation { get; set; }
        
        /// <summary>
        /// Returns vsFindResultFound (1) or vsFindResultNotFound (0).
        /// </summary>
        public int Execute() {
            // Target, MatchWholeWord and FilesOfType are ignored and hits go to the console,
            // whereas Visual Studio's Find honors them and lists hits in a Find Results window.
            Console.WriteLine("Find all in {0}: {1}", Target, FindWhat);
            var regex = new Regex(FindWhat, MatchCase ? RegexOptions.None : RegexOptions.IgnoreCase);
            var found = 0;
            foreach (var path in items.Select(item => item.Path).Where(File.Exists)) {
                var lines = File.ReadAllLines(path);
                for (var index = 0; index < lines.Length; index++) {
                    if (regex.IsMatch(lines[index])) {
                        Console.WriteLine("{0}({1}): {2}", path, index + 1, lines[index]);
                        found = 1;
                    }
                }
            }
            return found;
        }
    }
    
    public class StubWindow {
        
        private readonly string name;
        
        public StubWindow(string name) {
            this.name = name;
        }
        
        public void set_Visible(bool visible) => Console.WriteLine("{0} visible: {1}", name, visible);
        
        public void Activate() => Console.WriteLine("Activated " + name);
    }
    
    /// <summary>
    /// A file of the project, and its own Properties and Property (FullPath, the only one asked for).
    /// </summary>
    public class StubProjectItem {
        
        public StubProjectItem(string path) {
            Path = path;
        }
        
        public string Path { get; }
        
        public StubProjectItem Properties => this;
        
        public StubProjectItem Item(object index) => this;
        
        public object Value => Path;
        
        /// <summary>
        /// Prints and returns a window without opening anything, and ignores viewKind; Visual
        /// Studio's ProjectItem.Open opens the item in a window of that view kind.
        /// </summary>
        public StubWindow Open(string viewKind) {
            Console.WriteLine("Opened " + Path);
            return new StubWindow(Path);
        }
        
        public void Delete() {
            Console.WriteLine("Deleted " + Path);
            File.Delete(Path);
        }
    }
}
