/*
 * Runs the game end to end on scripted console input, then checks what it printed and the database
 * file it left behind. Play writes the database into a new temporary folder, swaps Console input
 * and output and the current directory, runs one session, and restores all three in finally. It
 * then reads the saved file back and deletes the folder. The database lists a tree in pre-order
 * with "nil" for each missing child, and the tests show that any word from the yes list takes the
 * left child and other answers take the right.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace Animals2.Tests
{
    public class GameTests
    {
        /// <summary>
        /// Root question мяукает with кот as its left leaf and собака as its right leaf, each leaf
        /// closed by two nil lines.
        /// </summary>
        private const string Tree = "мяукает\nкот\nnil\nnil\nсобака\nnil\nnil\n";

        private static string Play(string database, string input, out string saved)
        {
            var folder = Directory.CreateTempSubdirectory().FullName;
            var file = Path.Combine(folder, "database2.txt");
            File.WriteAllText(file, database);
            var output = new StringWriter();
            var oldIn = Console.In;
            var oldOut = Console.Out;
            var oldFolder = Directory.GetCurrentDirectory();
            Console.SetIn(new StringReader(input));
            Console.SetOut(output);
            // The session opens database2.txt by its bare name, so this folder must be current
            // before RunSession starts.
            Directory.SetCurrentDirectory(folder);
            try
            {
                Program.RunSession();
            }
            finally
            {
                Console.SetIn(oldIn);
                Console.SetOut(oldOut);
                Directory.SetCurrentDirectory(oldFolder);
            }
            // Read only after the console and folder are restored; if RunSession throws, this read
            // and the deletion are skipped.
            saved = File.ReadAllText(file);
            Directory.Delete(folder, true);
            return output.ToString();
        }

        [Fact]
        public void StartAndQuit()
        {
            var output = Play(Tree, "нет\nда\n", out var saved);
            Assert.Contains("Хочешь сыграть?", output);
            Assert.DoesNotContain("Вопрос", output);
            Assert.Equal(Tree, saved);
        }

        [Fact]
        public void GuessFollowsNoToTheRight()
        {
            var output = Play(Tree, "да\nнет\nда\nнет\n", out _);
            Assert.Contains("Вопрос : мяукает ?Это собака? Я угадал?Ого, какой я умный!", output);
        }

        [Fact]
        public void EveryWordOfTheYesListGoesLeft()
        {
            var yes = new[] { "Yes", "yes", "Y", "y", "Да", "Д", "да", "1", "д" };
            // Nine chained questions each lead left to the next one and end at лев, while every
            // right child is a мышь leaf, so reaching лев shows that every listed word counts as
            // yes.
            var tree = string.Concat(yes.Select((word, i) => "вопрос" + i + "\n")) + "лев\nnil\nnil\n"
                + string.Concat(yes.Select(word => "мышь\nnil\nnil\n"));
            var output = Play(tree, "да\n" + string.Join("\n", yes) + "\nда\nнет\n", out _);
            Assert.Contains("Это лев?", output);
        }

        [Fact]
        public void LearnPutsNewAnimalLeftAndOldGuessRight()
        {
            var output = Play("кот\nnil\nnil\n", "да\nнет\nрыба\nплавает\nда\nда\nда\nда\nнет\nда\nнет\n", out _);
            Assert.Contains("Вопрос : плавает ?Это рыба?", output);
            Assert.Contains("Вопрос : плавает ?Это кот?", output);
        }

        [Fact]
        public void RoundIsSavedInPreOrderWithNil()
        {
            // Play, not meowing so go right to собака, wrong guess, teach лиса with question
            // рыжая, then stop; рыжая takes собака's place with лиса on its left and собака on its
            // right.
            Play(Tree, "да\nнет\nнет\nлиса\nрыжая\nнет\n", out var saved);
            Assert.Equal("мяукает\nкот\nnil\nnil\nрыжая\nлиса\nnil\nnil\nсобака\nnil\nnil\n", saved);
        }
    }
}
