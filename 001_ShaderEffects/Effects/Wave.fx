// Wave filter: shifts each row sideways by a triangle wave of the vertical coordinate, whose phase
// AnimateValue moves; animating it from 0 to 1 makes the wave travel one period.
//
// Wave.ps holds the ps_2_0 bytecode of this listing, written by hand from the Direct3D 9 shader
// code format. On Windows, fxc /T ps_2_0 /E main /Fo Effects/Wave.ps Effects/Wave.fx rebuilds it.
/*
ps_2_0
def c1, 10, -0.5, 0.04, 0
dcl t0.xy
dcl_2d s0
mul r0.x, t0.y, c1.x          ; ten periods over the height
add r0.x, r0.x, c0.x          ; phase shifted by AnimateValue
frc r0.x, r0.x
add r0.x, r0.x, c1.y
abs r0.x, r0.x                ; triangle wave in [0, 0.5]
mad r1.x, r0.x, c1.z, t0.x    ; x moved by up to 0.02
mov r1.y, t0.y
texld r0, r1, s0
mov oC0, r0
*/

// CustomShaderEffect registers Input on sampler register 0.
sampler2D input : register(s0);

// WaveShaderEffect.AnimateValue.
float animateValue : register(c0);

float4 main(float2 uv : TEXCOORD) : COLOR
{
    float wave = abs(frac(uv.y * 10 + animateValue) - 0.5);
    uv.x += wave * 0.04;
    return tex2D(input, uv);
}
