using System.Xml.Serialization;
using HIFIS.ENUMS;
namespace HIFIS.ENUMS.CommonClasses
{
    /// <summary>
    /// It is enums of RightGroup after the complete restrucutring 
    /// original task to  used in Code behind/Locig Layer
    /// </summary>
    public enum RightGroups
        {
            /// <summary>
            /// For any Service Provider relatetd setting which are not Global
            /// </summary>
            ServiceProvider,
            /// <summary>
            /// For any Global Setting only
            /// </summary>
            Global
        }   
}
