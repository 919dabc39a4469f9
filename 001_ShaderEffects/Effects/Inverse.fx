// Inversion filter: inverts each pixel's colour and keeps its alpha.
//
// Inverse.ps holds the ps_2_0 bytecode of this listing, written by hand from the Direct3D 9
// shader code format. On Windows, fxc /T ps_2_0 /E main /Fo Effects/Inverse.ps Effects/Inverse.fx
// rebuilds it.
/*
ps_2_0
dcl t0.xy
dcl_2d s0
texld r0, t0, s0
add r0.xyz, -r0, r0.w    ; alpha minus rgb
mov oC0, r0
*/

// CustomShaderEffect registers Input on sampler register 0.
sampler2D input : register(s0);

float4 main(float2 uv : TEXCOORD) : COLOR
{
    float4 color = tex2D(input, uv);
    // WPF hands the shader premultiplied colour, so the inverse of rgb is alpha minus rgb.
    color.rgb = color.a - color.rgb;
    return color;
}
