using System.Data;

namespace CustomItems.UnitsEtc
{
    /// <summary>
    /// The water/steam table: one header per pressure and, under each, the density by temperature.
    /// </summary>
    public class SteamTable : ConfigDataSet
    {
        #region Constructors

        /// <summary>
        /// Creates the tables and the relation HeaderInfo.Pressure_PaA → PressTempDensity.Pressure_PaA.
        /// </summary>
        public SteamTable() : base("SteamTable")
        {
            Tables.Add(new HeaderInfoDataTable());
            Tables.Add(new PressTempDensityDataTable());
            Relations.Add("HeaderInfo_PressTempDensity", HeaderInfo.Pressure_PaAColumn, PressTempDensity.Pressure_PaAColumn);
        }

        #endregion

        #region Properties

        /// <summary>
        /// The pressure headers.
        /// </summary>
        public HeaderInfoDataTable HeaderInfo
        {
            get { return (HeaderInfoDataTable)Tables["HeaderInfo"]; }
        }

        /// <summary>
        /// The densities by pressure and temperature.
        /// </summary>
        public PressTempDensityDataTable PressTempDensity
        {
            get { return (PressTempDensityDataTable)Tables["PressTempDensity"]; }
        }

        #endregion

        #region Nested types

        /// <summary>
        /// Columns: Pressure_PaA (key), SaturationTemperature_K, LiquidDensityAtSatTemp_kgm3,
        /// VapourDensityAtSatTemp_kgm3.
        /// </summary>
        public class HeaderInfoDataTable : ConfigDataTable<HeaderInfoRow>
        {
            internal HeaderInfoDataTable() : base("HeaderInfo")
            {
                AddColumn("Pressure_PaA", typeof(double), true);
                AddColumn("SaturationTemperature_K", typeof(double));
                AddColumn("LiquidDensityAtSatTemp_kgm3", typeof(double));
                AddColumn("VapourDensityAtSatTemp_kgm3", typeof(double));
            }

            /// <summary>
            /// The pressure column.
            /// </summary>
            public DataColumn Pressure_PaAColumn
            {
                get { return Columns["Pressure_PaA"]; }
            }

            /// <summary>
            /// Adds the header of one pressure.
            /// </summary>
            public HeaderInfoRow AddHeaderInfoRow(double pressure, double satTemp, double liquidDensity, double vapourDensity)
            {
                return (HeaderInfoRow)Rows.Add(pressure, satTemp, liquidDensity, vapourDensity);
            }
        }

        /// <summary>
        /// The header of one pressure.
        /// </summary>
        public class HeaderInfoRow : DataRow
        {
            internal HeaderInfoRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Pressure (Pa absolute).
            /// </summary>
            public double Pressure_PaA
            {
                get { return (double)this["Pressure_PaA"]; }
            }

            /// <summary>
            /// Saturation temperature (K) at the pressure.
            /// </summary>
            public double SaturationTemperature_K
            {
                get { return (double)this["SaturationTemperature_K"]; }
            }

            /// <summary>
            /// Liquid density (kg/m³) at the saturation temperature.
            /// </summary>
            public double LiquidDensityAtSatTemp_kgm3
            {
                get { return (double)this["LiquidDensityAtSatTemp_kgm3"]; }
            }

            /// <summary>
            /// Vapour density (kg/m³) at the saturation temperature.
            /// </summary>
            public double VapourDensityAtSatTemp_kgm3
            {
                get { return (double)this["VapourDensityAtSatTemp_kgm3"]; }
            }
        }

        /// <summary>
        /// Columns: Pressure_PaA, Temperature_K (key together), Density_kgm3.
        /// </summary>
        public class PressTempDensityDataTable : ConfigDataTable<PressTempDensityRow>
        {
            internal PressTempDensityDataTable() : base("PressTempDensity")
            {
                AddColumn("Pressure_PaA", typeof(double), true);
                AddColumn("Temperature_K", typeof(double), true);
                AddColumn("Density_kgm3", typeof(double));
            }

            /// <summary>
            /// The pressure column.
            /// </summary>
            public DataColumn Pressure_PaAColumn
            {
                get { return Columns["Pressure_PaA"]; }
            }

            /// <summary>
            /// The temperature column.
            /// </summary>
            public DataColumn Temperature_KColumn
            {
                get { return Columns["Temperature_K"]; }
            }

            /// <summary>
            /// Adds the density at a temperature under a pressure header.
            /// </summary>
            public PressTempDensityRow AddPressTempDensityRow(HeaderInfoRow parent, double temperature_K, double density)
            {
                return (PressTempDensityRow)Rows.Add(parent.Pressure_PaA, temperature_K, density);
            }
        }

        /// <summary>
        /// The density at one pressure and temperature.
        /// </summary>
        public class PressTempDensityRow : DataRow
        {
            internal PressTempDensityRow(DataRowBuilder rb) : base(rb)
            {
            }

            /// <summary>
            /// Temperature (K).
            /// </summary>
            public double Temperature_K
            {
                get { return (double)this["Temperature_K"]; }
            }

            /// <summary>
            /// Density (kg/m³).
            /// </summary>
            public double Density_kgm3
            {
                get { return (double)this["Density_kgm3"]; }
            }
        }

        #endregion
    }
}
