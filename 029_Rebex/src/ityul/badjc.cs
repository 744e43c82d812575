/*
 * Maps one fwmjj source to a pwext<byte> buffer.
 */
namespace ityul { 
	internal interface badjc { 
		pwext< byte > melhj(fwmjj source); 
    }
}
