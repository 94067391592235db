/// <summary>
/// First-in first-out byte queue on a fixed circular array. When it is full, a push drops the oldest
/// byte. bstart_pkt is kept for the reader, which sets it while a packet is being collected.
/// </summary>
public class ringBuffer
{
    private byte[] buffer = new byte[1024];
    private int head = 0;
    private int count = 0;

    public bool bstart_pkt = false;

    public void ring_buffer_push(byte data)
    {
        buffer[(head + count) % buffer.Length] = data;
        if (count < buffer.Length)
            count++;
        else
            head = (head + 1) % buffer.Length;
    }

    public int ring_buffer_length()
    {
        return count;
    }

    /// <summary>
    /// The oldest byte; call only while ring_buffer_length() is above 0.
    /// </summary>
    public byte ring_buffer_pop()
    {
        byte data = buffer[head];
        head = (head + 1) % buffer.Length;
        count--;
        return data;
    }
}
