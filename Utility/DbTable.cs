/*
 * Builds an empty DataTable whose columns define a fixed schema of named, typed fields. Most
 * columns are double, with Guid, int, string and bool columns mixed in. The single static method
 * creates a fresh table on each call, so callers never share an instance and can fill rows
 * independently. Only column names and data types are fixed here: no rows, keys or constraints are
 * set. The last two column names come from constants in KitConstant.
 */
using System;
using System.Data;

namespace Utility
{
    /// <summary>
    /// Holds no instance state; the static factory is its only member.
    /// </summary>
    public class DbTable
    {
        /// <summary>
        /// Callers get a table with no rows and no primary key. AllowDBNull and default values are
        /// left unchanged, so each column of a new row holds DBNull until it is set.
        /// </summary>
        public static DataTable CreateCrmTable()
        {
            // The collection initializer calls Columns.Add(name, type) for each pair in order, so
            // column ordinals follow this list. DataColumnCollection throws DuplicateNameException
            // on a repeated name, so a KitConstant value equal to any name above would make the
            // call throw. Values stored later are converted to the listed type, and values that
            // cannot be converted are rejected.
            DataTable table = new DataTable()
               {
                   Columns =
                   {
                       {"HotSideConnections", typeof(Guid)},
                       {"ColdSideConnections", typeof(Guid)},
                       {"FlangeBwnGasketHId", typeof(Guid)},
                       {"FlangeBwnGasketCId", typeof(Guid)},
                       {"VelocityInChannelHot", typeof(double)},
                       {"VelocityInChannelCold", typeof(double)},
                       {"DnHot", typeof(double)},
                       {"DnCold", typeof(double)},
                       {"HotSideNipples" ,typeof(Guid)},
                       {"ColdSideNipples" ,typeof(Guid)},
                       {"R1", typeof(double)},
                       {"R2", typeof(double)},
                       {"X", typeof(double)},
                       {"XX", typeof(double)},
                       {"PTOType", typeof(string)},
                       {"UsePTOSize",typeof(string)},
                       {"PlateThickness",typeof(string)},
                       {"HeatTransfetFactor",typeof(int)},
                       {"CalcTransferRate",typeof(int)},
                       {"PlateMaterialId",typeof(string)},
                       {"GasketMaterialId",typeof(string)},
                       {"HeatExchangeSurface",typeof(double)},
                       {"PlatesNum",typeof(int)},
                       {"FrameType",typeof(string)},
                       {"Percent",typeof(int)},
                       {"Arrangement",typeof(string)},
                       {"NetWeight",typeof(double)},
                       {"T1",typeof(double)},
                       {"T2",typeof(double)},
                       {"T3",typeof(double)},
                       {"T4",typeof(double)},
                       {"G1",typeof(double)},
                       {"G2",typeof(double)},
                       {"Q",typeof(double)},
                       {"P",typeof(double)},
                       {"T",typeof(double)},
                       {"VelocityInPortHot",typeof(double)},
                       {"VelocityInPortCold",typeof(double)},
                       {"FrameLength",typeof(double)},
                       {"ptoLength",typeof(int)},
                       {"ptoWidth",typeof(int)},
                       {"ptoHeight",typeof(int)},
                       {"MaxPlateCount",typeof(int)},
                       {"MaxWorkTemp",typeof(double)},
                       {"RO1",typeof(double)},
                       {"RO2",typeof(double)},
                       {"C1",typeof(double)},
                       {"C2",typeof(double)},
                       {"LA1",typeof(double)},
                       {"LA2",typeof(double)},
                       {"PollutionFactorHot",typeof(double)},
                       {"PollutionFactorCold",typeof(double)},
                       {"AverageM1",typeof(double)},
                       {"AverageM2",typeof(double)},
                       {"WallM3",typeof(double)},
                       {"WallM4",typeof(double)},
                       {"liquidVolume",typeof(double)},
                       {"liquidVolumeHot",typeof(double)},
                       {"liquidVolumeCold",typeof(double)},
                       {"TestPressure",typeof(double)},
                       {"AssemblingHotChanels",typeof(string)},
                       {"AssemblingColdChanels",typeof(string)},
                       {"CustomMediaHot",typeof(string)},
                       {"CustomMediaCold",typeof(string)},
                       {"PercentHot",typeof(double)},
                       {"PercentCold",typeof(double)},
                       {"EffectiveSurface",typeof(double)},
                       {"EnvironmentHotId",typeof(Guid)},
                       {"EnvironmentColdId",typeof(Guid)},
                       {"Nipples",typeof(Guid)},
                       {"LMTD",typeof(double)},
                       {"R1S",typeof(double)},
                       {"R2S",typeof(double)},
                       {"SaturationTemp",typeof(double)},
                       {"StreamPress",typeof(double)},
                       {KitConstant.PassOn,typeof(bool)},
                       {KitConstant.PassNumber,typeof(int)}
                   }
               };

            // The table is not attached to any DataSet, so the caller owns it and may add rows,
            // keys or further columns.
            return table;
        }

    }
}
