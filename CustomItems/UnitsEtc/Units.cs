namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The pressure units.
    /// </summary>
    public class UnitsPressure : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Pressure table.
        /// </summary>
        public UnitsPressure() : base("UnitsPressure", "Pressure")
        {
        }

        /// <summary>
        /// The pressure units.
        /// </summary>
        public ConfigDataTable Pressure
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The differential pressure units.
    /// </summary>
    public class UnitsDP : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its DP table.
        /// </summary>
        public UnitsDP() : base("UnitsDP", "DP")
        {
        }

        /// <summary>
        /// The differential pressure units.
        /// </summary>
        public ConfigDataTable DP
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The temperature units.
    /// </summary>
    public class UnitsTemperature : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Temperature table.
        /// </summary>
        public UnitsTemperature() : base("UnitsTemperature", "Temperature")
        {
        }

        /// <summary>
        /// The temperature units.
        /// </summary>
        public ConfigDataTable Temperature
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The density units.
    /// </summary>
    public class UnitsDensity : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Density table.
        /// </summary>
        public UnitsDensity() : base("UnitsDensity", "Density")
        {
        }

        /// <summary>
        /// The density units.
        /// </summary>
        public ConfigDataTable Density
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The flow units.
    /// </summary>
    public class UnitsFlow : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Flow table.
        /// </summary>
        public UnitsFlow() : base("UnitsFlow", "Flow")
        {
        }

        /// <summary>
        /// The flow units.
        /// </summary>
        public ConfigDataTable Flow
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The length units.
    /// </summary>
    public class UnitsLength : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Length table.
        /// </summary>
        public UnitsLength() : base("UnitsLength", "Length")
        {
        }

        /// <summary>
        /// The length units.
        /// </summary>
        public ConfigDataTable Length
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The velocity units.
    /// </summary>
    public class UnitsVelocity : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Velocity table.
        /// </summary>
        public UnitsVelocity() : base("UnitsVelocity", "Velocity")
        {
        }

        /// <summary>
        /// The velocity units.
        /// </summary>
        public ConfigDataTable Velocity
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The viscosity units.
    /// </summary>
    public class UnitsViscosity : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Viscosity table.
        /// </summary>
        public UnitsViscosity() : base("UnitsViscosity", "Viscosity")
        {
        }

        /// <summary>
        /// The viscosity units.
        /// </summary>
        public ConfigDataTable Viscosity
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The mass units.
    /// </summary>
    public class UnitsMass : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Mass table.
        /// </summary>
        public UnitsMass() : base("UnitsMass", "Mass")
        {
        }

        /// <summary>
        /// The mass units.
        /// </summary>
        public ConfigDataTable Mass
        {
            get { return Table; }
        }
    }

    /// <summary>
    /// The particulate (concentration) units.
    /// </summary>
    public class UnitsParticulate : UnitsDataSet
    {
        /// <summary>
        /// Creates the DataSet and its Particulates table.
        /// </summary>
        public UnitsParticulate() : base("UnitsParticulate", "Particulates")
        {
        }

        /// <summary>
        /// The particulate (concentration) units.
        /// </summary>
        public ConfigDataTable Particulates
        {
            get { return Table; }
        }
    }
}
