/*
 * GZip compression helpers for strings, byte arrays and files. CompactarString encodes the text as
 * UTF-8 and passes it to CompressToByte; DescompactaToString reverses this through
 * DecompressToByte. The byte helpers work only in memory and are static. The file methods are
 * instance methods that read the whole source before writing the destination.
 */
namespace Calnonex.Util.IO
{
	using System;
	
	using System.IO.Compression;
	using System.IO;
	
	public class Zip
	{
        /// <summary>
        /// UTF-8 is also what DescompactaToString decodes with, so the pair round-trips any string.
        /// </summary>
        public static  byte[] CompactarString(string dados)
		{
            System.Text.UTF8Encoding w = new System.Text.UTF8Encoding();
            byte[] b = w.GetBytes(dados);
            return Calnonex.Util.IO.Zip.CompressToByte(b);
		}
		public static  string DescompactaToString(byte[] dados_compactados)
		{
            System.Text.UTF8Encoding w = new System.Text.UTF8Encoding();
            byte[] by = Calnonex.Util.IO.Zip.DecompressToByte(dados_compactados);
            return w.GetString(by);
		}


        public static byte[] CompressToByte(byte[] data)
        {
            MemoryStream ms = new MemoryStream();

            // leaveOpen true keeps ms usable after Close. Close writes the final compressed block
            // and the gzip trailer, so ms.ToArray must come after it.
            GZipStream Compress = new GZipStream(ms, CompressionMode.Compress, true);
            Compress.Write(data, 0, data.Length);

            Compress.Close();

            return ms.ToArray();
        }

        public static byte[] DecompressToByte(byte[] data)
        {

            MemoryStream ms = new MemoryStream();

            ms.Write(data, 0, data.Length);
            // Write leaves Position at the end; rewinding to 0 lets the GZipStream read from the
            // first byte instead of finding nothing.
            ms.Position = 0;

            GZipStream decompress = new GZipStream(ms, CompressionMode.Decompress, true);

            MemoryStream outBuffer = new MemoryStream();     
   
            byte[] outArray = new byte[64];
            int readByte = -1;
            // Reads in 64-byte chunks until Read returns 0. For 150 decompressed bytes the reads
            // might return 64, 64, 22, then 0. Input that is not gzip data makes Read throw.
            readByte = decompress.Read(outArray, 0, outArray.Length);

            while (readByte > 0)
            {
                outBuffer.Write(outArray, 0, readByte);
                readByte = decompress.Read(outArray, 0, outArray.Length);
            }

            decompress.Close();
            return outBuffer.ToArray ();
        }
        

        /// <summary>
        /// Instance method, so callers need a Zip object. The whole source is read into one array
        /// sized by the file length before anything is written.
        /// </summary>
        public void CompressFile( string sourceFile, string destinationFile )
        {
            if( !File.Exists( sourceFile ) )
                throw new FileNotFoundException();
            byte[] b = null;
            FileStream f = null;
            FileStream fs = null;
            GZipStream compress = null;

            try
            {
                 f = new FileStream(sourceFile, FileMode.Open, FileAccess.Read, FileShare.Read );
                b = new byte[f.Length];
                 int bytesread = f.Read(b ,0, b.Length );
                // A short read becomes an ApplicationException, which the catch below rewraps with
                // a message prefix. Other I/O errors pass through unwrapped.
                if( bytesread != b.Length )
                    throw new ApplicationException();

                // FileMode.Create overwrites an existing destination.
                fs = new FileStream( destinationFile, FileMode.Create, FileAccess.Write );
                compress = new GZipStream( fs, CompressionMode.Compress, true );                
                compress.Write( b, 0, b.Length );
            }
            catch( ApplicationException ex )
            {
                throw new Exception( "An Error occured during compression:" + ex.Message.ToString () );
            }
            finally
            {
                if( f != null )
                    f.Close();                
                // compress must close before fs. With leaveOpen true it does not close fs itself,
                // and its Close still writes the last compressed bytes into fs.
                if( compress != null )                    
                    compress.Close();                
                if( fs != null)
                    fs.Close();                
            }
        }

        public void DecompressFile( string sourceFile, string destinationFile )
        {
            if( !File.Exists( sourceFile ) )
                throw new FileNotFoundException();                        
            
            FileStream fs = null;
            FileStream outFile = null;

            GZipStream decompress = null;
            byte[] outArray = null;

            try
            {

                 fs = new FileStream( sourceFile, FileMode.Open, FileAccess.Read );
                 decompress = new GZipStream( fs, CompressionMode.Decompress, true );        

                 // The whole file is decompressed into memory in 4096-byte reads before the
                 // destination is opened. A failure while reading therefore leaves any existing
                 // destination file untouched.
                 outArray = new byte[4096];

                // O buffer cresce conforme os dados sao descompactados

                MemoryStream InnerBuffer = new MemoryStream();

                // Le os bytes
                while( true )
                {
                    int n = decompress.Read( outArray, 0, outArray.Length );
                    if( n == 0 )
                        break;                    
                    InnerBuffer.Write( outArray, 0, n );
                }
            

                // Grava os dados descompactados no arquivo de destino
                outFile = new FileStream( destinationFile, FileMode.Create );
                InnerBuffer.WriteTo( outFile );

                outFile.Flush();
            }
            catch( ApplicationException ex )
            {
                throw new Exception("An Error occured during compression:" + ex.Message.ToString () );
            }
            finally 
            {
                if( fs != null )
                    fs.Close();
                if( decompress != null )
                    decompress.Close();
                if( outFile != null )
                    outFile.Close();
            }
        }
	}
}
