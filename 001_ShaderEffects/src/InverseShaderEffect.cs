namespace ShaderEffects
{
    using System.Windows;
   
    using System.Windows.Media.Effects;

    /// <summary>
    /// Shader Effect implementation of an inversion filter.
    /// </summary>
    public sealed class InverseShaderEffect : CustomShaderEffect
    {
        public InverseShaderEffect() : base(_shader)
        {
        }

        /// <summary>
        /// Loaded once from Effects/Inverse.ps and shared by every InverseShaderEffect instance.
        /// </summary>
        private static readonly PixelShader _shader = CustomShaderEffect.GetPixelShader("Inverse");
    }
}
