/*
 * Turns byte arrays into forms other code can use: a readable stream over a copy of the bytes, or
 * a printable string in which control bytes are written as hex. Both methods reject a null array.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Permissions;
using System.Text;
using Welbetor.IA.daltaRix.ChronusENG.Services.Revision.CLI.Services.Revision;

namespace Welbetor.IA.daltaRix.ChronusENG.Services.Revision.Channels
{
    public static class Converter
    {
        public static Stream ToStream( byte[] buffer )
        {
            if( buffer == null )
            {
                throw new ArgumentNullException( "buffer" );
            }

            // Capacity equals the length, so the write needs no regrowth, and the bytes are
            // copied, so the caller may reuse the array.
            var memoryStream = new MemoryStream( buffer.Length );
            memoryStream.Write( buffer, 0, buffer.Length );

            memoryStream.Flush();
            // The write leaves Position at the end, and without this rewind a reader would get no
            // data.
            memoryStream.Position = 0;

            return memoryStream;
        }

        public static string ToPrintable( byte[] buffer )
        {
            if( buffer == null )
            {
                throw new ArgumentNullException( "buffer" );
            }

            var builder = new StringBuilder();
            foreach( byte value in buffer )
            {
                // Each byte is read as a char from 0 to 255, so multi-byte text is not decoded.
                // For example, 0x0A is appended as '0x0a' with the quotes, while 0x41 stays A.
                if( Char.IsControl( (char)value ) )
                {
                    string controlChar = string.Format( System.Globalization.CultureInfo.InvariantCulture, "'0x{0:x2}'", value );
                    builder.Append( controlChar );
                }
                else
                {
                    builder.Append( (char)value );
                }
            }
            return builder.ToString();
        }
    }
}
