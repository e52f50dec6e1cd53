/*
 * Holds a configuration value's name, unit and data type, which the constructor sets together.
 */
using System;
using System.Windows.Forms;

namespace Dna2Components
{
    public class ConfigParameter
    {
        private string _name;
        private UnitName _unit;
        private DataType _type;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public UnitName Units
        {
            get { return _unit; }
            set { _unit = value; }
        }

        public DataType Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Joins name and unit for display; for example, Name "Pressure" with a unit that prints as
        /// "Bar" gives "Pressure (Bar)". Name must be set, because ToString is called on it.
        /// </summary>
        public string NameWithUnits
        {
            get
            {
                return Name.ToString() + " (" + Units.ToString() + ")";
            }
        }
        public ConfigParameter(string name, UnitName unit, DataType type)
        {
            Name = name;
            Units = unit;
            Type = type;
        }
    }
}
