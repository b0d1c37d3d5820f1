using System;
using System.IO;
using System.Diagnostics;
namespace pathcopy2
{
    class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 1)
            {
                // создать файл заполненный нулями на несколько байт
                if (args[0] == "create")
                {
                    using (File.Create(args[1], Convert.ToInt32(args[2])));
                    // A new byte array is all zeros, so this writes args[2] zero bytes.
                    byte[] fbytes = new byte[Convert.ToInt32(args[2])];
                    File.WriteAllBytes(args[1], fbytes);
                }
                // скопировать кусок из одного файла в другой
                if (args[0] == "copypart")
                {
                    //"файл старый"
                    //"откуда скопировать"
                    ////"до скольки байт скопировать"
                    ////"файл новый"
                    //"куда вставить"
                    byte[] bytesCopyFrom = File.ReadAllBytes(args[1]);
                    Console.WriteLine("Длина " + bytesCopyFrom.Length);
                    int countFrom = Convert.ToInt32(args[2]);
                    int count = Convert.ToInt32(args[3]);
                    // A count of zero means the rest of the source, from countFrom to its end.
                    if (count == 0) count = bytesCopyFrom.AsSpan(countFrom).Length;
                    byte[] bytesCopyInto = File.ReadAllBytes(args[4]);
                    Console.WriteLine("Длина " + bytesCopyInto.Length);
                    int countInto = Convert.ToInt32(args[5]);
                    // count is a byte count, not an end position. For example, from 10, count 4,
                    // into 100 copies source bytes 10..13 onto target bytes 100..103. The target
                    // array never grows, so an out-of-range index throws before anything is
                    // written.
                    for (int i = 0; i < count; i++)
                    {
                        Debug.WriteLine(countFrom + " i " + i  + " countFrom " + countInto);
                        bytesCopyInto[countInto + i] = bytesCopyFrom[countFrom + i];
                    }


                    // The target file is rewritten whole, and its length stays the same.
                    File.WriteAllBytes(args[4], bytesCopyInto);



                }





            }





        }
    }
}
