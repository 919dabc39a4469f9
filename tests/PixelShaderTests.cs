/*
 * Loads each compiled shader from the built ShaderEffects resources and walks its 32-bit tokens
 * one instruction at a time, using each length field to find the next. It checks the version
 * token, the top bit of register operands and that the walk stops exactly on the last token. It
 * also checks that sampling and colour-writing instructions are present, and that readC0 matches
 * readsAnimateValue.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    public sealed class PixelShaderTests
    {
        const uint RegisterFlag = 0x80000000;

        /// <summary>
        /// Takes bits 28 to 30 as the low three bits and bits 11 and 12 as the next two; for
        /// 0x80000800 this gives 0 | 8 = 8.
        /// </summary>
        static int RegisterType(uint operand) => (int)((operand >> 28 & 7) | (operand >> 8 & 0x18));

        // Walks the ps_2_0 token stream by each instruction's length field.
        [Theory]
        [InlineData("Inverse", false)]
        [InlineData("Wave", true)]
        public void ShaderIsAWellFormedPs20StreamFromSamplerToColourOutput(string name, bool readsAnimateValue)
        {
            // The resource that CustomShaderEffect's pack URI names in the built ShaderEffects assembly.
            var shader = (Stream)Checkout.Resources("001_ShaderEffects", "ShaderEffects.dll", "ShaderEffects.g")[$"effects/{name.ToLowerInvariant()}.ps"];
            var bytes = new BinaryReader(shader).ReadBytes((int)shader.Length);
            Assert.Equal(0, bytes.Length % 4);
            var tokens = Enumerable.Range(0, bytes.Length / 4).Select(i => BitConverter.ToUInt32(bytes, 4 * i)).ToArray();
            Assert.Equal(0xFFFF0200u, tokens[0]);

            bool sampled = false, wroteColour = false, readC0 = false;
            var at = 1;
            while (tokens[at] != 0x0000FFFF)
            {
                var opcode = tokens[at] & 0xFFFF;
                // Bits 24 to 27 hold the operand count: 0x04000042 gives opcode 0x42 and four
                // operands.
                var length = (int)(tokens[at] >> 24 & 0xF);
                var operands = tokens.Skip(at + 1).Take(length).ToArray();
                // def carries four floats after its register; every other operand is a register.
                var registers = opcode == 0x51 ? operands.Take(1).ToArray() : operands;
                Assert.All(registers, operand => Assert.Equal(RegisterFlag, operand & RegisterFlag));
                sampled |= opcode == 0x42 && RegisterType(operands[2]) == 10 && (operands[2] & 0x7FF) == 0;
                wroteColour |= opcode != 0x1F && RegisterType(operands[0]) == 8;
                readC0 |= opcode != 0x51 && operands.Skip(1).Any(o => RegisterType(o) == 2 && (o & 0x7FF) == 0);
                at += 1 + length;
            }
            // The end token must be the last one, so the length fields tiled the stream exactly.
            Assert.Equal(tokens.Length - 1, at);
            Assert.True(sampled && wroteColour);
            Assert.Equal(readsAnimateValue, readC0);
        }
    }
}
