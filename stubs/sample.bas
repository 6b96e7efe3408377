' A stand-in for the VBE (the host), written for running and testing the add-in without Office:
' a sample module, badly indented on purpose.
Option Explicit
    Private mTotal As Long
Private mName As String

' Counts the odd and even numbers up to n.
Public Sub CountNumbers(ByVal n As Long)
Dim i As Long, odd As Long
        For i = 1 To n
If i Mod 2 = 1 Then
odd = odd + 1   ' one more odd number
  Else
        mTotal = mTotal + i
End If
   Next i
Select Case odd
Case 0
Debug.Print "none"
      Case Is > 10
Debug.Print "many: " & _
odd
Case Else
    Debug.Print "a few"
End Select
End Sub

Private Function FirstEmpty(ByVal sheet As Object) As Long
Dim row As Long
row = 1
    Do While Len(sheet.Cells(row, 1).Value) > 0
row = row + 1
        Loop
With sheet.Cells(row, 1)
.Value = "empty"
  .Font.Bold = True
End With
FirstEmpty = row
End Function

Public Property Get Name() As String
Name = mName
    End Property

Public Property Let Name(ByVal value As String)
      If value = "" Then Exit Property
mName = value
End Property
