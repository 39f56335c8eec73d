using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace TitanConfigurator
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs need a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Путь к исполняемой программе
            string filePath = @"jre\bin\javaw.exe";

            // Создаем объект, который описывает запуск: программу и её аргументы
            ProcessStartInfo startInfo = new ProcessStartInfo(filePath);

            //  Аргументы командной строки
            startInfo.Arguments = @"--module-path ""libs\javafx-sdk-24.0.2\lib"" --add-modules javafx.controls,javafx.fxml -classpath ""libs\*;*""  by.ixdadex.titanconfigurator.Main";

            // Relative paths resolve against the working directory, not the launcher's folder.
            // Only a failed start is caught, such as a missing javaw.exe; the Java process is not
            // waited on, so its later errors never reach this dialog.
            try
            {
                // Запускаем процесс
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                // Если что-то пошло не так, выводим сообщение об ошибке
                MessageBox.Show("При запуске процесса произошла ошибка:\n\n" + ex.Message, "Ошибка запуска", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
