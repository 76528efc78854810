/*
 * Decodes server-to-client response packets from byte arrays into public fields. Read takes
 * fixed-size fields in wire order with BinaryReader. For a variable field it reads only a UInt64
 * offset and queues a closure. The closures run once all fixed fields are read and the start of
 * the variable body is known; each one seeks there and reads its value.
 */
#pragma warning disable 618, 612
using System;
using System.Collections.Generic;
using System.IO;

namespace cl_ms {
    public class Recv_MC_VersionCheckRes {
        public UInt32 result;
        public ulong required_version;  // requested version
        public ulong required_build_version;  // requested build version
        public const uint  redirection_url__constrain_max_size = 256;
		public string redirection_url;
		
		public static UInt16 Type = 1500;

        public static string GetPacketName()
        {
            return "MC_VERSION_CHECK_RES";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public void Read(byte[] data, int size)
		{
			MemoryStream fixedFieldStream = new MemoryStream(data);
            BinaryReader fixedFieldReader = new BinaryReader(fixedFieldStream);
			
			List<Util.runLater> runLater = new List<Util.runLater>();

			// Captured by reference in the closure below, so the closure uses the value assigned
			// after the fixed fields are read.
			long variableBodyFieldOffsetOriginPos = 0;

            result = fixedFieldReader.ReadUInt32();
            required_version = fixedFieldReader.ReadUInt64();// requested version
            required_build_version = fixedFieldReader.ReadUInt64();// requested build version
			long redirection_url_variableBodyFieldOffset = (long)fixedFieldReader.ReadUInt64();
			runLater.Add(() => {
			// Seeks to the body start plus the stored offset; offset 0 means the first byte after
			// the 28 fixed bytes.
			fixedFieldStream.Position = variableBodyFieldOffsetOriginPos + redirection_url_variableBodyFieldOffset;
			redirection_url = Util.ReadCString(fixedFieldReader);
			});

			variableBodyFieldOffsetOriginPos = fixedFieldStream.Position;

			// Runs the deferred reads in the order their fields were declared.
			foreach(Util.runLater runLaterItem in runLater) runLaterItem();

		}
    }

    public class Recv_MC_ResumeRes {
        public UInt32 result;
        public ulong required_version;  // requested version
        public ulong required_build_version;  // requested build version
        public ulong new_session_id;  // new session ID for server
		
		public static UInt16 Type = 1501;

        public static string GetPacketName()
        {
            return "MC_RESUME_RES";
        }
        public virtual UInt16 _Type { get { return Type; } }
        public virtual string _Name { get { return GetPacketName(); } }
        public void Read(byte[] data, int size)
		{
			MemoryStream fixedFieldStream = new MemoryStream(data);
            BinaryReader fixedFieldReader = new BinaryReader(fixedFieldStream);
			
			List<Util.runLater> runLater = new List<Util.runLater>();

            // All fields are fixed, so the deferred list stays empty and the loop below does
            // nothing.
            result = fixedFieldReader.ReadUInt32();
            required_version = fixedFieldReader.ReadUInt64();// requested version
            required_build_version = fixedFieldReader.ReadUInt64();// requested build version
            new_session_id = fixedFieldReader.ReadUInt64();// new session ID for server

			foreach(Util.runLater runLaterItem in runLater) runLaterItem();

		}
    }
}
#pragma warning restore 618, 612
