/*
 * Builds a DeviceWrite bootloader packet around 80 patterned bytes and parses it back with
 * SetPacket. It then flips one bit and expects the parser to report ErrCrc.
 */
using Xunit;

namespace RouterTool.Tests
{
    public class BootloaderTests
    {
        [Fact]
        public void PacketKeepsCommandAndChangedByteFailsCrc()
        {
            byte[] data = new byte[80];
            for (int i = 0; i < data.Length; i++) data[i] = (byte)(i * 7);
            byte[] bytes = new Bootloader.BtlPacket().GetPacket(Bootloader.BtlPacket.CmdEnum.DeviceWrite, data);
            // The 80 data bytes gain six bytes of framing.
            Assert.Equal(86, bytes.Length);

            Bootloader.BtlPacket read = new Bootloader.BtlPacket();
            read.SetPacket(bytes);
            Assert.Equal(Bootloader.BtlPacket.CmdEnum.DeviceWrite, read.cmd);
            Assert.Equal(data, read.data);

            bytes[10] ^= 0x01;
            read.SetPacket(bytes);
            Assert.Equal(Bootloader.BtlPacket.CmdEnum.ErrCrc, read.cmd);
        }
    }
}
