namespace ShaderEffects
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using System.Windows.Media.Effects;

    /// <summary>
    /// Base class for pixel shader effects.
    /// 
    /// Defines properties to be used by derived classes.
    /// </summary>
    public abstract class CustomShaderEffect : ShaderEffect
    {
        public CustomShaderEffect(PixelShader shader)
        {
            PixelShader = shader;

            // Property callbacks fire only on change, so the default Input must be pushed to
            // sampler register 0 explicitly.
            UpdateShaderValue(InputProperty);
        }

        public Brush Input
        {
            get { return (Brush)GetValue(InputProperty); }
            set { SetValue(InputProperty, value); }
        }

        /// <summary>
        /// Property to hold input value.
        /// </summary>
        public static readonly DependencyProperty InputProperty =
            ShaderEffect.RegisterPixelShaderSamplerProperty("Input", typeof(CustomShaderEffect), 0);

        protected static PixelShader GetPixelShader(string effectFilename)
        {
            var pixelShader = new PixelShader();

            pixelShader.UriSource = new Uri(String.Format(CustomShaderEffect.ShaderFilePattern, effectFilename));

            return pixelShader;
        }

        /// <summary>
        /// The pattern that is used to get the shader's pack URI
        /// in GetPixelShader() from the effect's file name.
        /// </summary>
        private const string ShaderFilePattern = "pack://application:,,,/ShaderEffects;component/Effects/{0}.ps";
    }
}
