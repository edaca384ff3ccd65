/*
 * Runs an animal-guessing game over a binary tree: inner nodes hold yes/no questions, leaves hold
 * guesses. RunSession loads the tree from database2.txt, lets Play walk and possibly grow it each
 * round, then rewrites the file. Saving and loading share one preorder line format, and
 * InitializeRuntime must run before any I/O.
 */
using PABCSystem;
using PABCExtensions;
using __RedirectIOMode;
using System;
using System.Collections.Generic;
using System.Numerics;
//Пространства имён подключённых модулей
using PABCSystem_implementation______;

namespace Animals2
{
[ModuleInfo(3, "\u0010__RedirectIOMode\nPABCSystem\u000EPABCExtensions")]
public class Program
{
public static void Play(TNode node)
{
// A node counts as a question only if it has both children; yes answers go left, anything else
// goes right.
while (node.left != null && node.right != null)
{
PABCSystem.PABCSystem.Print(@"Вопрос :",node.Label,'?');
var answer = PABCSystem.PABCSystem.ReadString();
// Any of the nine listed spellings means yes; other input, including an empty line, means no.
if (PABCSystem_implementation______.PABCSystem_implementation______.@in(answer, new[] {
@"Yes",
@"yes",
@"Y",
@"y",
@"Да",
@"Д",
@"да",
@"1",
@"д"
}))
{
node = node.left;
}
else
{
node=node.right;
}
}
{
var lastAnswer = PABCSystem.PABCSystem.ReadString(@"Это " + node.Label + @"? Я угадал?");
if (PABCSystem_implementation______.PABCSystem_implementation______.@in(lastAnswer, new[] {
@"Yes",
@"yes",
@"Y",
@"y",
@"Да",
@"Д",
@"да",
@"1",
@"д"
}))
{
PABCSystem.PABCSystem.Println(@"Ого, какой я умный!");
}
else
{
var newObject = PABCSystem.PABCSystem.ReadString(@"А кого вы загадали?");
// The wrong leaf becomes a question in place: the new animal goes on the yes side and the old
// guess moves to a new right leaf, so the parent's link needs no change.
node.left=new TNode(newObject);
node.right=new TNode(node.Label);
PABCSystem.PABCSystem.Println(
@"Чем отличается",
node.left.Label,
@"от",
node.right.Label,
'?'
);
var feature = PABCSystem.PABCSystem.ReadString(@"Признак, который характерен для " + node.left.Label + @" и не характерен для " + node.right.Label + @" :");
node.Label=feature;
PABCSystem.PABCSystem.Println(@"Хорошо, я запомню!");
}
}
}
public static void SaveTreeToFile(PABCSystem.Text f, TNode node)
{
// Preorder with a nil line for each missing child, so a leaf X writes the three lines X, nil, nil.
if (node == null)
f.Println(@"nil");
else
{
f.Println(node.Label);
SaveTreeToFile(f, node.left);
SaveTreeToFile(f, node.right);
}
}
public static void LoadTreeFromFile(PABCSystem.Text f, ref TNode node)
{
var label = f.ReadlnString();
// Reads the same layout back; ref lets each call attach the new node straight into its parent's
// field.
if (label == @"nil")
node=null;
else
{
node=new TNode(label);
LoadTreeFromFile(f, ref node.left);
LoadTreeFromFile(f, ref node.right);
}
}

public static void DoNothing()
{
}
public static bool initialized;
public static void InitializeRuntime()
{
if (!initialized)
{
initialized = true;
PABCSystem.PABCSystem.__CONFIG__.Add(@"locale",@"ru");
PABCSystem.PABCSystem.__CONFIG__.Add(@"full_locale",@"ru-RU");
__RedirectIOMode.__RedirectIOMode.__InitModule__();
PABCSystem.PABCSystem.__InitModule__();
PABCExtensions.PABCExtensions.__InitModule__();
}
}
public static void Main()
{
InitializeRuntime();
DoNothing();
RunSession();
PABCSystem.PABCSystem.__FinalizeModule__();
}
public static void RunSession()
{
TNode tree = null;
var f = PABCSystem.PABCSystem.OpenRead(@"database2.txt");
LoadTreeFromFile(f, ref tree);
f.Close();
while (true)
{
PABCSystem.PABCSystem.Println(@"------------------------------------------------------------");
var wantToPlay = PABCSystem.PABCSystem.ReadString(@"Хочешь сыграть?");
if (PABCSystem_implementation______.PABCSystem_implementation______.@in(wantToPlay, new[] {
@"Yes",
@"yes",
@"Y",
@"y",
@"Да",
@"Д",
@"да",
@"1",
@"д"
}))
{
Play(tree);
// Rewriting after every round keeps what was learned even if the player quits later.
f = PABCSystem.PABCSystem.OpenWrite(@"database2.txt");
SaveTreeToFile(f, tree);
f.Close();
}
else
{
break;
}
}
}
}
}

public partial class ModuleInfoAttribute : System.Attribute
{
public string Modules;
public int count;
}
