using System.Web.Mvc;

namespace JQueryDataTablesForMVC
{
    /// <summary>
    /// Class representing a javascript function with some setting options
    /// </summary>
    public class JavascriptFunction
    {
        /// <summary>
        /// The name of the function declaration
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The set of strings representing the parameters injected into the function
        /// </summary>
        public string[] Parameters { get; set; }
        /// <summary>
        /// The body of the function.  The return statement is the last line in the collection.
        /// </summary>
        public string[] Body { get; set; }
        /// <summary>
        /// Setting to output the function wrapped as a jquery on($(document).ready()) routine
        /// </summary>
        public bool OnDomReady { get; set; }
        /// <summary>
        /// Setting to output an immediately invoking closure.
        /// This allows us to keep the scope of the function parameters within the function only.
        /// </summary>
        public bool ImmediateInvoke { get; set; }
        /// <summary>
        /// Setting to output an anonymous function
        /// </summary>
        public bool Anonymous { get; set; }
        /// <summary>
        /// Setting to ouput only the body of the function for use with jquery bindings live('eventLikeClick', JavascriptFunction.IsBodyOnly = true)
        /// </summary>
        public bool IsBodyOnly { get; set; }
        /// <summary>
        /// An overriden ToString method for constructing the function.
        /// Determines how the function will be outputted based on the settings and values of the object.
        /// This allows us to easily swap out just the function call in the output code without changing anything else.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // An empty Body is rejected here. A null Body throws before this check can give its
            // message.
            if(Body.Length == 0) throw new System.ArgumentNullException("Function Must have a body to execute");

            // The settings are checked in a fixed order: ImmediateInvoke, then OnDomReady, then
            // Anonymous, then IsBodyOnly. Only the first flag that is set takes effect, and only
            // the Anonymous and named forms use Parameters, where null gives an empty list.
            if (ImmediateInvoke) return string.Format("(function($){{ {0} }}(jQuery));", string.Join("", Body));

            else if (OnDomReady) return string.Format("$(function () {{ {0} }});", string.Join("", Body));

            else if (Anonymous) return string.Format("function({1}) {{ {0} }}", string.Join("", Body), Parameters == null ? "" : string.Join(", ", Parameters));
                
            else if (IsBodyOnly) return string.Format("{0}", string.Join("", Body));

            // This is the named declaration used when no flag is set. The body lines here are
            // joined with newlines, while the other forms join them with nothing in between.
            return string.Format("function {0}({1}){{ {2} }}", Name, Parameters == null ? "" : string.Join(", ", Parameters), string.Join("\n", Body));
        }
    }
}
