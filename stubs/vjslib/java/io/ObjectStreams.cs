// Stand-in for the J# runtime (vjslib): java.io object streams, each object written as one BinaryFormatter record
// (objects and their fields must be [Serializable]; defaultWrite/ReadObject are covered by the formatter).
using System.Runtime.Serialization.Formatters.Binary;
namespace java.io
{
    public interface ObjectOutput
    {
        void writeObject(object obj);
        void flush();
        void close();
    }

    public class ObjectOutputStream : OutputStream, ObjectOutput
    {
        private readonly OutputStream @out;
        public ObjectOutputStream(OutputStream o) { @out = o; }
        public virtual void writeObject(object obj)
        {
            // Each call serializes the object graph anew, so an object written twice is read back
            // as two separate copies, whereas Java's object stream keeps back-references between
            // writes.
            try { new BinaryFormatter().Serialize(@out.ToStream(), new object[] { obj }); }
            catch (System.Runtime.Serialization.SerializationException e) { throw new IOException(e.Message); }
        }
        public virtual void defaultWriteObject() { }
        public override void write(int b) { @out.write(b); }
        public override void write(sbyte[] b, int off, int len) { @out.write(b, off, len); }
        public override void flush() { @out.flush(); }
        public override void close() { @out.close(); }
    }

    public class ObjectInputStream : InputStream
    {
        private readonly InputStream @in;
        public ObjectInputStream(InputStream i) { @in = i; }
        public virtual object readObject()
        {
            try { return ((object[])new BinaryFormatter().Deserialize(@in.ToStream()))[0]; }
            catch (System.Runtime.Serialization.SerializationException e) { throw new IOException(e.Message); }
        }
        public virtual void defaultReadObject() { }
        public override int read() { return @in.read(); }
        public override int read(sbyte[] b, int off, int len) { return @in.read(b, off, len); }
        public override void close() { @in.close(); }
    }
}
