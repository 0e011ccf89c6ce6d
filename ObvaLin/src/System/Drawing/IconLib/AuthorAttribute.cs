using System;

namespace System.Drawing.IconLib {
    /// <summary>
    /// Represents an attribute for a specified Type
    /// </summary>
    [Author("Doe, Jane")]
    [AttributeUsage(AttributeTargets.Class |
        AttributeTargets.Struct |
        AttributeTargets.Enum |
        AttributeTargets.Interface,
        AllowMultiple = true)]
    internal class AuthorAttribute : Attribute {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="authorName">Name of the Author</param>
        public AuthorAttribute(string authorName) {
        }
    }
}
