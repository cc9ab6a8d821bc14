using System.CodeDom.Compiler;
using System.Diagnostics;
using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;

namespace AccountAuthorization2;

[DebuggerDisplay("{ToString(),nq}")]
public sealed class AccountPasswordChangeRoutineServer : IMessage<AccountPasswordChangeRoutineServer>, IBufferMessage
{
    public const int AccountIdFieldNumber = 1;
    public const int PasswordRequestsFieldNumber = 2;
    public const int PasswordChangeResultFieldNumber = 3;

    private static readonly MessageParser<AccountPasswordChangeRoutineServer> _parser =
        new(() => new AccountPasswordChangeRoutineServer());

    private static readonly int AccountIdDefaultValue = 0;

    private static readonly FieldCodec<UserSession2.PasswordRequest> _repeated_passwordRequests_codec =
        FieldCodec.ForMessage(18u, UserSession2.PasswordRequest.Parser);

    private UnknownFieldSet _unknownFields;
    private int _hasBits0;
    private int accountId_;
    private readonly RepeatedField<UserSession2.PasswordRequest> passwordRequests_ = new();
    private UserSession2.PasswordChangeResult passwordChangeResult_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageParser<AccountPasswordChangeRoutineServer> Parser => _parser;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public static MessageDescriptor Descriptor => AccountAuthorization2Reflection.Descriptor.MessageTypes[10];

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    MessageDescriptor IMessage.Descriptor => Descriptor;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public AccountPasswordChangeRoutineServer()
    {
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public AccountPasswordChangeRoutineServer(AccountPasswordChangeRoutineServer other) : this()
    {
        _hasBits0 = other._hasBits0;
        accountId_ = other.accountId_;
        passwordRequests_ = other.passwordRequests_.Clone();
        passwordChangeResult_ = other.passwordChangeResult_?.Clone();
        _unknownFields = UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public AccountPasswordChangeRoutineServer Clone() => new(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int AccountId
    {
        get => (_hasBits0 & 1) != 0 ? accountId_ : AccountIdDefaultValue;
        set
        {
            _hasBits0 |= 1;
            accountId_ = value;
        }
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool HasAccountId => (_hasBits0 & 1) != 0;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void ClearAccountId()
    {
        _hasBits0 &= ~1;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public RepeatedField<UserSession2.PasswordRequest> PasswordRequests => passwordRequests_;

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public UserSession2.PasswordChangeResult PasswordChangeResult
    {
        get => passwordChangeResult_;
        set => passwordChangeResult_ = value;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override bool Equals(object other) => Equals(other as AccountPasswordChangeRoutineServer);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public bool Equals(AccountPasswordChangeRoutineServer other)
    {
        if (other is null)
        {
            return false;
        }
        if (ReferenceEquals(other, this))
        {
            return true;
        }
        if (AccountId != other.AccountId)
        {
            return false;
        }
        if (!passwordRequests_.Equals(other.passwordRequests_))
        {
            return false;
        }
        if (!object.Equals(PasswordChangeResult, other.PasswordChangeResult))
        {
            return false;
        }
        return object.Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override int GetHashCode()
    {
        int hash = 1;
        if (HasAccountId)
        {
            hash ^= AccountId.GetHashCode();
        }
        hash ^= passwordRequests_.GetHashCode();
        if (passwordChangeResult_ != null)
        {
            hash ^= PasswordChangeResult.GetHashCode();
        }
        if (_unknownFields != null)
        {
            hash ^= _unknownFields.GetHashCode();
        }
        return hash;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public override string ToString() => JsonFormatter.ToDiagnosticString(this);

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void WriteTo(CodedOutputStream output)
    {
        output.WriteRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalWriteTo(ref WriteContext output)
    {
        if (HasAccountId)
        {
            output.WriteRawTag(8);
            output.WriteSInt32(AccountId);
        }
        passwordRequests_.WriteTo(ref output, _repeated_passwordRequests_codec);
        if (passwordChangeResult_ != null)
        {
            output.WriteRawTag(26);
            output.WriteMessage(PasswordChangeResult);
        }
        _unknownFields?.WriteTo(ref output);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public int CalculateSize()
    {
        int size = 0;
        if (HasAccountId)
        {
            size += 1 + CodedOutputStream.ComputeSInt32Size(AccountId);
        }
        size += passwordRequests_.CalculateSize(_repeated_passwordRequests_codec);
        if (passwordChangeResult_ != null)
        {
            size += 1 + CodedOutputStream.ComputeMessageSize(PasswordChangeResult);
        }
        if (_unknownFields != null)
        {
            size += _unknownFields.CalculateSize();
        }
        return size;
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(AccountPasswordChangeRoutineServer other)
    {
        if (other == null)
        {
            return;
        }
        if (other.HasAccountId)
        {
            AccountId = other.AccountId;
        }
        passwordRequests_.Add(other.passwordRequests_);
        if (other.passwordChangeResult_ != null)
        {
            if (passwordChangeResult_ == null)
            {
                PasswordChangeResult = new UserSession2.PasswordChangeResult();
            }
            PasswordChangeResult.MergeFrom(other.PasswordChangeResult);
        }
        _unknownFields = UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    public void MergeFrom(CodedInputStream input)
    {
        input.ReadRawMessage(this);
    }

    [DebuggerNonUserCode]
    [GeneratedCode("protoc", null)]
    void IBufferMessage.InternalMergeFrom(ref ParseContext input)
    {
        uint tag;
        while ((tag = input.ReadTag()) != 0)
        {
            if ((tag & 7) == 4)
            {
                return;
            }
            switch (tag)
            {
                case 8:
                    AccountId = input.ReadSInt32();
                    break;
                case 18:
                    passwordRequests_.AddEntriesFrom(ref input, _repeated_passwordRequests_codec);
                    break;
                case 26:
                    if (passwordChangeResult_ == null)
                    {
                        PasswordChangeResult = new UserSession2.PasswordChangeResult();
                    }
                    input.ReadMessage(PasswordChangeResult);
                    break;
                default:
                    _unknownFields = UnknownFieldSet.MergeFieldFrom(_unknownFields, ref input);
                    break;
            }
        }
    }
}
