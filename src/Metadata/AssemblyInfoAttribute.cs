/*
 * Declares a custom attribute that takes a string and discards it.
 */
using System;
using System.Threading.Tasks;

namespace Metadata {
    class AssemblyInfoAttribute : Attribute{
        /// <summary>
        /// The argument is not stored in any field or property.
        /// </summary>
        public AssemblyInfoAttribute(String str){

        }
    }
}
