using System;
using System.Globalization;
using System.Text;

namespace JQueryDataTablesForMVC
{
    /// <summary>
    /// Base class of the preprocessed text template JQueryDataTablesOutput: holds the text that
    /// TransformText writes.
    /// </summary>
    public class JQueryDataTablesOutputBase
    {
        private readonly StringBuilder _generationEnvironment = new StringBuilder();

        /// <summary>
        /// The text written so far.
        /// </summary>
        protected StringBuilder GenerationEnvironment
        {
            get { return _generationEnvironment; }
        }

        /// <summary>
        /// Appends text to the output.
        /// </summary>
        public void Write(string textToAppend)
        {
            _generationEnvironment.Append(textToAppend);
        }

        /// <summary>
        /// Turns the template's values into text.
        /// </summary>
        protected static class ToStringHelper
        {
            /// <summary>
            /// Returns the value as text in the invariant culture. A null value is an error.
            /// </summary>
            public static string ToStringWithCulture(object objectToConvert)
            {
                if (objectToConvert == null) throw new ArgumentNullException("objectToConvert");
                return Convert.ToString(objectToConvert, CultureInfo.InvariantCulture);
            }
        }
    }
}
