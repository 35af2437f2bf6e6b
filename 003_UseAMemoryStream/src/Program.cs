using System;
using System.IO;
using System.Text;

namespace UseAMemoryStream {
    class Program {
        static void Main(string[] args) {
            // создать новое записываемое в память значение MemoryStream, инициализированное с выделенным 
            // буфером, вы используете одно в качестве потока устройства вывода для записи строкового значения
            using (var ms = new MemoryStream()) {
                // блок using гарантирует, что StreamWriter завершится 
                // и очистит свой внутренний буфер
                using (var w = new StreamWriter(ms)) {
                    // Prints 123.46 here; the decimal separator follows the current culture. The
                    // writer's default UTF-8 encoding without a BOM matches the UTF-8 read-back
                    // below, and ToArray still works after disposal closes the stream.
                    w.WriteLine("Wartość wynosi {0:0.00}.", 123.45678);
                }
                // преобразует данные из потока памяти в массив байтов
                // преобразует массив байтов в строку и записывает ее
                Console.WriteLine(Encoding.UTF8.GetString(ms.ToArray()));
            }
        }
    }
}
