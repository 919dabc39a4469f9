namespace ShaderEffects
{
    using System.Windows;
    using System.Windows.Media.Effects;

    /// <summary>
    /// Shader Effect implementation of a wave filter
    /// driven by an animatable value.
    /// </summary>
    public sealed class WaveShaderEffect : CustomShaderEffect
    {
        public WaveShaderEffect() : base(_shader)
        {
            // Pushes the default 0.0 to constant register c0. Without this, the register is not
            // set until AnimateValue first changes.
            UpdateShaderValue(AnimateValueProperty);
        }

        /// <summary>
        /// Animatable value passed to the shader's first constant register.
        /// </summary>
        public static readonly DependencyProperty AnimateValueProperty =
            DependencyProperty.Register(
                "AnimateValue", 
                typeof(double), 
                typeof(WaveShaderEffect), 
                new UIPropertyMetadata(0.0, PixelShaderConstantCallback(0)));

        public double AnimateValue
        {
            get { return (double)GetValue(AnimateValueProperty); }
            set { SetValue(AnimateValueProperty, value); }
        }

        /// <summary>
        /// One shader, loaded from Effects/Wave.ps, is shared by every WaveShaderEffect.
        /// </summary>
        private static readonly PixelShader _shader = CustomShaderEffect.GetPixelShader("Wave");
    }
}
