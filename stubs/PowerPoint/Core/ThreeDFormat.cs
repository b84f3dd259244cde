// Stands in for PowerPoint's object model, which these machines lack: plain state, no COM.
namespace Microsoft.Office.Core
{
    /// <summary>
    /// The bevel, lighting and material of a shape drawn in 3D.
    /// </summary>
    public class ThreeDFormat
    {
        public MsoBevelType BevelTopType { get; set; }

        public MsoLightRigType PresetLighting { get; set; }

        public MsoPresetMaterial PresetMaterial { get; set; }

        public float BevelTopInset { get; set; }

        public float BevelTopDepth { get; set; }

        public float LightAngle { get; set; }
    }
}
