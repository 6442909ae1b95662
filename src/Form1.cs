/*
 * Edits nine key bindings kept in the KEY section of an INI file beside the executable. Form1_Load
 * first fills two lookup tables, then loadKeys reads each stored code, shows it through ctokMap
 * and keeps the code in the box's Tag. In a box, a key press runs startSet on KeyDown and then
 * setKey on KeyUp, which turns the typed character into a code through ktocMap. Saving writes
 * every Tag back, clearing and then restoring the file's read-only flag when it is set; the
 * restore-defaults button changes only the boxes until they are saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Win32 INI writer; saveKeys uses it to store each box's code as text under the KEY
        /// section.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern long WritePrivateProfileString(string section, string key, string val, string filePath);

        /// <summary>
        /// Win32 INI reader; loadKeys reads into a 255-character buffer and gets an empty default
        /// when the key is absent.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern int GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// Maps a stored code to a display value: 1 to 4 stand for the four arrow keys, and any
        /// other value is a character code shown as that character. It must be filled before
        /// loadKeys runs.
        /// </summary>
        private Dictionary<int, int> ctokMap = new Dictionary<int, int>();

        /// <summary>
        /// Maps a typed character's code to a stored code, for setKey. Upper and lower case letters
        /// share a code, and a shifted symbol shares its unshifted key's code, so '!' (33) and '1'
        /// (49) both store 2.
        /// </summary>
        private Dictionary<int, int> ktocMap = new Dictionary<int, int>();

        /// <summary>
        /// Both loading and saving use this one path in the executable's folder.
        /// </summary>
        String strFilePath = Application.StartupPath + "\\jinshejue.ini"; //获取INI文件路径    

        /// <summary>
        /// True from a startSet KeyDown until setKey accepts a key; while false, setKey ignores key
        /// releases, so a key released later does not overwrite the box.
        /// </summary>
        private bool setFlag;

        public Form1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closes the form only when saveKeys succeeds, so a refused save leaves it open. Any
        /// exception, such as a missing file reported by File.GetAttributes, is shown as a message
        /// instead of escaping.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)
        {
            try
            {
                // 若当前文件为只读文件取消只读属性
                if ((File.GetAttributes(strFilePath) & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    // The read-only flag is cleared so the INI can be written, and it is set again
                    // afterwards whether or not saveKeys succeeded.
                    File.SetAttributes(strFilePath, FileAttributes.Normal);
                    if (this.saveKeys())
                    {
                        MessageBox.Show("保存成功!!");
                        File.SetAttributes(strFilePath, FileAttributes.ReadOnly);//还原为只读文件
                        this.Close();
                    }
                    File.SetAttributes(strFilePath, FileAttributes.ReadOnly);//还原为只读文件
                }
                else
                {
                    if (this.saveKeys())
                    {
                        MessageBox.Show("保存成功!!");
                        this.Close();
                    }                    
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            
        }
        //关闭
        private void button11_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// KeyUp handler: reads the key chosen since startSet, stores its code in Tag, then tabs
        /// on. Alt and Control combinations are skipped.
        /// </summary>
        private void setKey(object sender, KeyEventArgs e)
        {
            if (!setFlag || e.Alt || e.Control)
            {
                return;
            }
            TextBox textBox = sender as TextBox;
            // Arrow keys type no character, so they are recognised by KeyCode and given fixed
            // codes: Up 200, Down 208, Left 203, Right 205.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    textBox.Text = e.KeyCode + "";
                    textBox.Tag = 200;
                    setFlag = false;
                    // Moves focus on so the next binding can be entered at once.
                    SendKeys.Send("{Tab}");
                    break;
                case Keys.Down:
                    textBox.Text = e.KeyCode + "";
                    textBox.Tag = 208;
                    setFlag = false;
                    SendKeys.Send("{Tab}");
                    break;
                case Keys.Left:
                    textBox.Text = e.KeyCode + "";
                    textBox.Tag = 203;
                    setFlag = false;
                    SendKeys.Send("{Tab}");
                    break;
                case Keys.Right:
                    textBox.Text = e.KeyCode + "";
                    textBox.Tag = 205;
                    setFlag = false;
                    SendKeys.Send("{Tab}");
                    break;
                // Other keys are read from the character the TextBox received between KeyDown and
                // KeyUp. If there is no character, as with a function key, or the character is not
                // in ktocMap, the box shows 无效. Tag then stays null from startSet and setFlag
                // stays true, so the next key press retries and saveKeys refuses until then.
                default:
                    if (textBox.Text.Length == 0)
                    {
                        textBox.Text = "无效";
                        return;
                    }
                    char k = textBox.Text[0];
                    if (!ktocMap.ContainsKey(k))
                    {
                        textBox.Text = "无效";
                        return;
                    }
                    // Example: typing 'k' (107) stores 37; ctokMap[37] is 75, so after a reload
                    // the box shows K.
                    textBox.Tag = ktocMap[k];
                    setFlag = false;
                    SendKeys.Send("{Tab}");
                    break;
            }
        }

        /// <summary>
        /// Both tables must be complete before loadKeys, which looks up every stored code in
        /// ctokMap.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            #region 编码映射表

            #region 按键编码对应表

            //----------------------------------
            // 场景转按键 用于显示
            //----------------------------------
            ctokMap.Add(203, 1); //左  
            ctokMap.Add(200, 2); //上
            ctokMap.Add(205, 3); //右
            ctokMap.Add(208, 4); //下 

            // Entries other than the arrows give the character code that loadKeys shows; for
            // example, 30 gives 65, shown as A.
            ctokMap.Add(51, 44);//<
            ctokMap.Add(12, 45);//-
            ctokMap.Add(13, 61);//=
            ctokMap.Add(52, 46);//?
            ctokMap.Add(53, 47);///
            ctokMap.Add(11, 48);// 0
            ctokMap.Add(2, 49);// 1
            ctokMap.Add(3, 50);// 2
            ctokMap.Add(4, 51);// 3
            ctokMap.Add(5, 52);// 4
            ctokMap.Add(6, 53);// 5
            ctokMap.Add(7, 54);// 6
            ctokMap.Add(8, 55);// 7
            ctokMap.Add(9, 56);// 8
            ctokMap.Add(10, 57);// 9
            ctokMap.Add(40, 39);//'
            ctokMap.Add(39, 59);//;
            ctokMap.Add(26, 91);// [
            ctokMap.Add(41, 92);//＼
            ctokMap.Add(27, 93);// ]
            ctokMap.Add(30, 65);// A
            ctokMap.Add(48, 66);// B
            ctokMap.Add(46, 67);// C
            ctokMap.Add(32, 68);// D
            ctokMap.Add(18, 69);// E
            ctokMap.Add(33, 70);// F
            ctokMap.Add(34, 71);// G
            ctokMap.Add(35, 72);// H
            ctokMap.Add(23, 73);// I
            ctokMap.Add(36, 74);// J
            ctokMap.Add(37, 75);// K
            ctokMap.Add(38, 76);// L
            ctokMap.Add(50, 77);// M
            ctokMap.Add(49, 78);// N
            ctokMap.Add(24, 79);// O
            ctokMap.Add(25, 80);// P
            ctokMap.Add(16, 81);// Q
            ctokMap.Add(19, 82);// R
            ctokMap.Add(31, 83);// S
            ctokMap.Add(20, 84);// T
            ctokMap.Add(22, 85);// U
            ctokMap.Add(47, 86);// V
            ctokMap.Add(17, 87);// W
            ctokMap.Add(45, 88);// X
            ctokMap.Add(21, 89);// Y
            ctokMap.Add(44, 90);// Z

            #endregion
            #region 按键对应表

            //----------------------------------
            // 按键转场景 用于修改
            //----------------------------------
            ktocMap.Add(33, 2); //!
            ktocMap.Add(34, 40); //"
            ktocMap.Add(35, 4); //#
            ktocMap.Add(36, 5); //$
            ktocMap.Add(37, 6); //%
            ktocMap.Add(38, 8); //&
            ktocMap.Add(39, 40); //'
            ktocMap.Add(40, 10); //(
            ktocMap.Add(41, 11); //)
            ktocMap.Add(42, 9); //*
            ktocMap.Add(43, 13); //+
            ktocMap.Add(44, 51); // 逗号
            ktocMap.Add(45, 12); //-
            ktocMap.Add(46, 52); //.
            ktocMap.Add(47, 53); ///
            ktocMap.Add(48, 11); //0
            ktocMap.Add(49, 2); //1
            ktocMap.Add(50, 3); //2
            ktocMap.Add(51, 4); //3
            ktocMap.Add(52, 5); //4
            ktocMap.Add(53, 6); //5
            ktocMap.Add(54, 7); //6
            ktocMap.Add(55, 8); //7
            ktocMap.Add(56, 9); //8
            ktocMap.Add(57, 10); //9
            ktocMap.Add(58, 39); //:
            ktocMap.Add(59, 39); //;
            ktocMap.Add(60, 51); //<
            ktocMap.Add(61, 13); //=
            ktocMap.Add(62, 52); //>
            ktocMap.Add(63, 53); //?
            ktocMap.Add(64, 3); //@
            ktocMap.Add(65, 30); //A
            ktocMap.Add(66, 48); //B
            ktocMap.Add(67, 46); //C
            ktocMap.Add(68, 32); //D
            ktocMap.Add(69, 18); //E
            ktocMap.Add(70, 33); //F
            ktocMap.Add(71, 34); //G
            ktocMap.Add(72, 35); //H
            ktocMap.Add(73, 23); //I
            ktocMap.Add(74, 36); //J
            ktocMap.Add(75, 37); //K
            ktocMap.Add(76, 38); //L
            ktocMap.Add(77, 50); //M
            ktocMap.Add(78, 49); //N
            ktocMap.Add(79, 24); //O
            ktocMap.Add(80, 25); //P
            ktocMap.Add(81, 16); //Q
            ktocMap.Add(82, 19); //R
            ktocMap.Add(83, 31); //S
            ktocMap.Add(84, 20); //T
            ktocMap.Add(85, 22); //U
            ktocMap.Add(86, 47); //V
            ktocMap.Add(87, 17); //W
            ktocMap.Add(88, 45); //X
            ktocMap.Add(89, 21); //Y
            ktocMap.Add(90, 44); //Z
            ktocMap.Add(91, 26); //[
            ktocMap.Add(92, 41); //＼
            ktocMap.Add(93, 27); //]
            ktocMap.Add(94, 7); //^
            ktocMap.Add(95, 12); //_
            ktocMap.Add(97, 30); //a
            ktocMap.Add(98, 48); //b
            ktocMap.Add(99, 46); //c
            ktocMap.Add(100, 32); //d
            ktocMap.Add(101, 18); //e
            ktocMap.Add(102, 33); //f
            ktocMap.Add(103, 34); //g
            ktocMap.Add(104, 35); //h
            ktocMap.Add(105, 23); //i
            ktocMap.Add(106, 36); //j
            ktocMap.Add(107, 37); //k
            ktocMap.Add(108, 38); //l
            ktocMap.Add(109, 50); //m
            ktocMap.Add(110, 49); //n
            ktocMap.Add(111, 24); //o
            ktocMap.Add(112, 25); //p
            ktocMap.Add(113, 16); //q
            ktocMap.Add(114, 19); //r
            ktocMap.Add(115, 31); //s
            ktocMap.Add(116, 20); //t
            ktocMap.Add(117, 22); //u
            ktocMap.Add(118, 47); //v
            ktocMap.Add(119, 17); //w
            ktocMap.Add(120, 45); //x
            ktocMap.Add(121, 21); //y
            ktocMap.Add(122, 44); //z
            ktocMap.Add(123, 26); //{
            ktocMap.Add(124, 41); //|
            ktocMap.Add(125, 27); //}
            #endregion

            #endregion
            // An empty or non-numeric INI entry makes Convert.ToInt32 throw, and a code missing
            // from ctokMap throws KeyNotFoundException; neither is caught in this handler.
            loadKeys();
        }

        /// <summary>
        /// Fills each box from the INI: Text is what the user sees, and Tag is the stored code that
        /// saveKeys writes back.
        /// </summary>
        private void loadKeys()
        {
            // Indices with no matching field are skipped by the null check; only 0, 1, 2, 3, 5, 6,
            // 7, 8 and 10 have boxes.
            for (int i = 0; i <= 13; i++)
            {
                string textName = "KEYTBL" + i;
                // The field is found by name, so a box's INI key is exactly its field name, and
                // renaming a field changes the key it reads and writes.
                FieldInfo fieldInfo = this.GetType().GetField(textName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (fieldInfo != null)
                {
                    TextBox textBox = fieldInfo.GetValue(this) as TextBox;
                    StringBuilder temp = new StringBuilder(255);
                    GetPrivateProfileString("KEY", textName, "", temp, 255, strFilePath);
                    // 字符串转编码
                    int code = Convert.ToInt32(temp.ToString());
                    // 场景 =>按键
                    int ikey = ctokMap[code];
                    // Values 1 to 4 are the arrows and get named text; anything else is shown as a
                    // single character, for example stored 17 gives 87, shown as W.
                    switch (ikey)
                    {
                        case 1:
                            textBox.Text = "Left";
                            textBox.Tag = 203;
                            break;
                        case 2:
                            textBox.Text = "Up";
                            textBox.Tag = 200;
                            break;
                        case 3:
                            textBox.Text = "Right";
                            textBox.Tag = 205;
                            break;
                        case 4:
                            textBox.Text = "Down";
                            textBox.Tag = 208;
                            break;
                        default:
                            textBox.Text = ((char)ikey) + "";
                            textBox.Tag = code;
                            break;
                    }
                }
            }
        }

        /**
         * 点击还原默认按钮 恢复默认按键
         */
        private void button10_Click(object sender, EventArgs e)
        {
            // Defaults exist only in the form until Save is pressed. Each Tag matches its text
            // through ctokMap, for example 17 maps to 87, which is W.
            KEYTBL0.Text = Keys.W + "";
            KEYTBL2.Text = Keys.S + "";
            KEYTBL3.Text = Keys.A + "";
            KEYTBL1.Text = Keys.D + "";
            KEYTBL6.Text = Keys.J + "";
            KEYTBL5.Text = Keys.K + "";
            KEYTBL10.Text = Keys.L + "";
            KEYTBL8.Text = Keys.H + "";
            KEYTBL7.Text = Keys.I + "";

            KEYTBL0.Tag = 17;
            KEYTBL2.Tag = 31;
            KEYTBL3.Tag = 30;
            KEYTBL1.Tag = 32;
            KEYTBL6.Tag = 36;
            KEYTBL5.Tag = 37;
            KEYTBL10.Tag = 38;
            KEYTBL8.Tag = 35;
            KEYTBL7.Tag = 23;
        }

        /// <summary>
        /// KeyDown handler: clears the box and its Tag so a fresh character can be typed, and arms
        /// setKey. Because Tag becomes null, a box left without an accepted key blocks saving.
        /// </summary>
        private void startSet(object sender, KeyEventArgs e)
        {
            if (e.Alt || e.Control)
            {
                return;
            }

            setFlag = true;
            TextBox textBox = sender as TextBox;
            textBox.Text = "";
            textBox.Tag = null;
        }

        /// <summary>
        /// Shows a message and returns false if any box has no code; otherwise writes every code as
        /// decimal text, keyed by field name, and returns true.
        /// </summary>
        private bool saveKeys()
        {
            // Codes are written only once every box holds one, so a refused save changes nothing.
            Dictionary<string, int> codes = new Dictionary<string, int>();
            for (int i = 0; i <= 13; i++)
            {
                string textName = "KEYTBL" + i;
                FieldInfo fieldInfo = this.GetType().GetField(textName, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (fieldInfo != null)
                {
                    TextBox textBox = fieldInfo.GetValue(this) as TextBox;
                    if(textBox.Tag == null)
                    {
                        MessageBox.Show("无效按键，请重新设置！");
                        return false;
                    }     
                    // Tag holds a boxed int set by setKey, loadKeys or button10_Click;
                    // Convert.ToInt32 unboxes it.
                    codes[textName] = Convert.ToInt32(textBox.Tag);
                }
            }
            foreach (KeyValuePair<string, int> code in codes)
            {
                WritePrivateProfileString("KEY", code.Key, code.Value + "", strFilePath);
            }
            return true;
        }
    }
}
