/*
 * Declares module types that carry no behaviour of their own. Each takes its caption from its type
 * name through the base constructor, so TableModule appears as "Table".
 */
using Cymevio.Business.Framework;

namespace Cymevio.Business.Database.Main
{
    public class TableModule : Module { }
    public class CollectionModule : Module { }
    public class DocumentModule : Module { }
    public class ViewModule : Module { }
    public class SProceduresModule : Module { }
    public class SProcedureExecuterModule : Module { }
    public class FunctionsModule : Module { }
    public class FunctionExecuterModule : Module { }
    public class TopicsModule : Module { }
    public class DataExportImportModule : Module { }
    public class CSharpModule : Module { }

    public class ScriptsModule : Module
    {
        public static string Menu_Name = "Scripts";

        /// <summary>
        /// Overwrites the caption from the type name with the value Menu_Name holds at construction
        /// time. Changing the static field later leaves existing instances unchanged.
        /// </summary>
        public ScriptsModule()
        {
            Caption = Menu_Name;
        }
    }
}
