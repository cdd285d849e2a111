/*
 * Describes one value modifier: a named function with its parameter list, one or two source
 * controls, a destination control, property and optional sub-property, a data type, and the data
 * to apply when a condition is true or false. It only stores these settings; nothing here looks up
 * the controls or runs the function.
 */
using System;
using System.Collections.Generic;

namespace SPISupport
{
    /// <summary>
    /// A function that modifies a control's value before it is written or shown.
    /// </summary>
    public class cValModifier
    {
        /// <summary>
        /// Every cVariantData field starts as its own new instance, so DataType and both condition
        /// data read non-null until a setter stores null.
        /// </summary>
        private cVariantData dDataType = new cVariantData();
        /// <summary>
        /// Starts as an empty list rather than null, so a modifier with no parameters can be
        /// iterated directly.
        /// </summary>
        private List<cFunctionParam> dFunctionParams = new List<cFunctionParam>();
        private string dFunctionName = "";
        private string dSourceCtrlName = "";
        /// <summary>
        /// A second source control, starting empty like the first.
        /// </summary>
        private string dSourceCtrlName2 = "";
        private string dDestCtrlName = "";
        private string dDestCtrlPropertyName = "";
        /// <summary>
        /// The only string field with no initializer, so it is null until set while the others
        /// start empty; test for null, not "", to tell whether a sub-property was given.
        /// </summary>
        private string dDestCtrlSubPropertyName;
        /// <summary>
        /// The true and false data are separate instances, so changing one leaves the other
        /// untouched.
        /// </summary>
        private cVariantData dConditionTruePropertyData = new cVariantData();
        private cVariantData dConditionFalsePropertyData = new cVariantData();

        public cVariantData DataType
        {
            get { return dDataType; }
            set { dDataType = value; }
        }

        public List<cFunctionParam> FunctionParams
        {
            get { return dFunctionParams; }
            set { dFunctionParams = value; }
        }

        public string FunctionName
        {
            get { return dFunctionName; }
            set { dFunctionName = value; }
        }

        public string SourceCtrlName
        {
            get { return dSourceCtrlName; }
            set { dSourceCtrlName = value; }
        }

        public string SourceCtrlName2
        {
            get { return dSourceCtrlName2; }
            set { dSourceCtrlName2 = value; }
        }

        public string DestCtrlName
        {
            get { return dDestCtrlName; }
            set { dDestCtrlName = value; }
        }

        public string DestCtrlPropertyName
        {
            get { return dDestCtrlPropertyName; }
            set { dDestCtrlPropertyName = value; }
        }

        public string DestCtrlSubPropertyName
        {
            get { return dDestCtrlSubPropertyName; }
            set { dDestCtrlSubPropertyName = value; }
        }

        public cVariantData ConditionTruePropertyData
        {
            get { return dConditionTruePropertyData; }
            set { dConditionTruePropertyData = value; }
        }

        public cVariantData ConditionFalsePropertyData
        {
            get { return dConditionFalsePropertyData; }
            set { dConditionFalsePropertyData = value; }
        }

    }
}
