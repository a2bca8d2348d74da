/*
 * Defines a tree of conditions that is evaluated against a target object and an ActionContext, and
 * is built from XAML through the ContentProperty attributes. ConditionsGroup holds several
 * children but is false on its own; And is true only when every child is true; ConditionDecorator
 * passes through the result of a single child. ThresholdConverter lets a Threshold be written as
 * text such as "10±2%", meaning a value, an optional tolerance and an optional percent sign that
 * switches the unit from pixels to percents.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Markup;
using WelteRio.Player.Platform;
using WelteRio.Player.Platform.Menu;


namespace WelteRio.Player.Model.Configuration
{
    public abstract class Condition : ConfigObject
    {
        internal abstract bool Evaluate(object target, ActionContext context);
    }

    [ContentProperty("Children")]
    public class ConditionsGroup : Condition
    {
        public ConditionsGroup()
        {
            Children = new XamlCollection<Condition>();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public XamlCollection<Condition> Children { get; private set; }
        
        internal override bool Evaluate(object target, ActionContext context)
        {
            // A plain group, without a subclass that overrides this, is false whatever its
            // children are.
            return false;
        }
    }

    [ContentProperty("Child")]
    public class ConditionDecorator : Condition
    {
        public Condition Child { get; set; }

        internal override bool Evaluate(object target, ActionContext context)
        {
            // A decorator with no child evaluates to false.
            return Child != null && Child.Evaluate(target, context);
        }
    }

    public sealed class And : ConditionsGroup
    {
        internal override bool Evaluate(object target, ActionContext context)
        {
            // Evaluation stops at the first false child, so later children are not evaluated.
            foreach (var child in Children)
                if (!child.Evaluate(target, context))
                    return false;
            // An And with no children is true.
            return true;
        }
    }

    public class ThresholdConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            var t = (Threshold)value;
            var sb = new StringBuilder();

            sb.Append(t.Value);

            // A tolerance at or below double.Epsilon, which is also the parsing default, is left
            // out, so a threshold parsed from "5" converts back to "5".
            if (t.Tolerance > double.Epsilon)
                sb.Append('±').Append(t.Tolerance);
            
            if (t.UnitType == ThresholdUnitType.Percents)
                sb.Append('%');

            return sb.ToString();
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object obj)
        {
            // A value that is not a string gives null instead of an exception.
            if (!CanConvertFrom(obj.GetType()))
                return null;
            
            var s = (string)obj;
            double value = 0.0;
            // double.Epsilon marks "no tolerance given", matching the check in ConvertTo.
            double tolerance = double.Epsilon;
            var unit = ThresholdUnitType.Pixels;

            const RegexOptions options = RegexOptions.Singleline;
            // Worked example: "12.5±3%" gives value "12.5", tolerance "3" and percent "%"; "40"
            // gives value "40", an empty tolerance and an empty percent.
            string pattern = @"(?<value>[^±%]+)(±(?<tolerance>[^%]+))?(?<percent>%?)";
            
            var regex = new Regex(pattern, options);
            var m = regex.Match(s);
            // An empty string does not match, so the result is value 0, tolerance Epsilon and
            // Pixels.
            if (m.Success)
            {
                string valueStr = m.Result("${value}");
                string toleranceStr = m.Result("${tolerance}");
                string asPercent = m.Result("${percent}");
                
                // This parses with the current culture; a failed parse sets value to 0.
                double.TryParse(valueStr, out value);

                if(!string.IsNullOrEmpty(toleranceStr))
                    double.TryParse(toleranceStr, out tolerance);

                if (!string.IsNullOrEmpty(asPercent))
                    unit = ThresholdUnitType.Percents;
            }

            return new Threshold
                       {
                           Value = value,
                           UnitType = unit,
                           Tolerance = tolerance
                       };
        }
    }
}
